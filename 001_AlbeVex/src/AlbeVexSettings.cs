/*
 * Holds the program settings that can be serialized, namely a list of CymeroParamType entries, on
 * top of SerializableSettings.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using NorneLor.Common;

namespace AlbeVex
{
    /// <summary>
    /// AlbeVexSettings contains serializable program settings
    /// </summary>
    [Serializable]
    public class AlbeVexSettings : SerializableSettings
    {
        /// <summary>
        /// Starts as null because the constructor does not create it, so ParamTypes must be
        /// assigned before use.
        /// </summary>
        List<CymeroParamType> paramTypes;
        public AlbeVexSettings()
            : base()
        {
        }

        public List<CymeroParamType> ParamTypes { get => paramTypes; set => paramTypes = value; }
    }
}
