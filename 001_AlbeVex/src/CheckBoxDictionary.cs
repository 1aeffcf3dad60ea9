/*
 * Maps curve labels to their CheckBoxCfg so that checkbox text and colour are kept in serializable
 * settings.
 */
using System;
using System.Collections.Generic;
using NorneLor.Common;

namespace AlbeVex
{
    [Serializable]
    public class CheckBoxDictionary : SerializableSettings
    {
        Dictionary<string, CheckBoxCfg> dic;

        public CheckBoxDictionary() : base()
        {
            dic = new Dictionary<string, CheckBoxCfg>();
        }

        public Dictionary<string, CheckBoxCfg> Dictionary 
        {
            get=> dic;
            // Assigning a new dictionary drops every entry created so far, including those that
            // TemperatureCurve added.
            set => dic = value;
        }
    }
}
