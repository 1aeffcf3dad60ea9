/*
 * Carries an error code and an action for event handlers; a new instance starts with
 * RY2ERR_SUCCESS and RockAction.Unknown until the raiser sets both.
 */
using System;
using System.Data.SqlClient;
using NorneLor;
using NorneLor.Diagnose;
using AlbeVex.Properties;
namespace AlbeVex
{
public class RockyEventArg : System.EventArgs
{
	public RockyEventArg()
	{
		lastError			= RockyErrorCodes.RY2ERR_SUCCESS;
		action				= RockAction.Unknown;
	}

	RockyErrorCodes lastError;
	public RockyErrorCodes LastError 
	{
		get { return lastError; }
		set { lastError = value; }
	}

	RockAction action;
	public RockAction Action 
	{
		get { return action; }
		set	{ action = value; }
	}
}
}
