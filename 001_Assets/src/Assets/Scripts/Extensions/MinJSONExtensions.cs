/*
 * Extension methods that encode a Hashtable or string dictionary to JSON and decode a JSON string,
 * all through MinJSON.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public static class MinJSONExtensions
{
	public static string toJson( this Hashtable obj )
	{
		return MinJSON.jsonEncode( obj );
	}
	

	public static string toJson( this Dictionary<string, string> obj )
	{
		return MinJSON.jsonEncode( obj );
	}
	
	
	public static ArrayList arrayListFromJson( this string json )
	{
		// The as cast gives null when the decoded value is not an ArrayList, so callers must check
		// the result.
		return MinJSON.jsonDecode( json ) as ArrayList;
	}
	
	
	public static Hashtable hashtableFromJson( this string json )
	{
		return MinJSON.jsonDecode( json ) as Hashtable;
	}
}
