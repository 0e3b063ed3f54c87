/*
 * Pairs a props hashtable with a timestamp; the hashtable constructor records the current local
 * time as appPauseTime.
 */
using System;
using System.Collections;

public class DecorationPropsSerializer
{
	public DecorationPropsSerializer ()
	{
	}

	public DecorationPropsSerializer (Hashtable props)
	{
		this.propsData = props;
		this.appPauseTime = System.DateTime.Now;
	}
	
	public Hashtable propsData
	{
		get;set;
	}
	
	public System.DateTime appPauseTime
	{
		get;set;
	}
}
