/*
 * Logging helpers that write timestamped lines to the Android log under a tag built from an
 * application name, plus helpers that join parameter strings for those lines. Until SetAppName is
 * called, the tag uses the default name.
 */
using System;// for DateTime function

using Android.Content;
using Android.Util;
using Android.Widget;

public static class MyDebugging
{
	static string appName = "No App Name Supplied";
	/// <summary>
	/// Built from appName once at type initialisation, so it must be rebuilt whenever appName
	/// changes.
	/// </summary>
	static string fullAppName = "XXXXXXXXXXX " + appName + " XXXXXXXXXXX";

	public static void SetAppName(string inAppName)
	{
		appName = inAppName;
		// Rebuilds the tag, since it does not follow appName on its own.
		fullAppName = "XXXXXXXXXXX " + appName + " XXXXXXXXXXX";
	}

	/// <summary>
	/// Joins with ", " and no trailing separator: ["a","b","c"] gives "a, b, c"; an empty array
	/// gives "".
	/// </summary>
	public static string StringParameters(string[] paramArray)
	{
		string paramString = "";
		for (int i = 0; i < paramArray.Length; i++)
		{
			if (i != paramArray.Length - 1)
			{
				paramString = paramString + paramArray[i] + ", ";
			} else {
				paramString = paramString + paramArray[i];
			}
		}
		return paramString;
	}

	/// <summary>
	/// Fixed-count overloads that produce the same format without an array.
	/// </summary>
	public static string StringParameters(string param1, string param2)
	{
		return param1 + ", " + param2;
	}

	public static string StringParameters(string param1, string param2, string param3)
	{
		return param1 + ", " + param2 + ", " + param3;
	}

	public static string StringParameters(string param1, string param2, string param3, string param4)
	{
		return param1 + ", " + param2 + ", " + param3 + ", " + param4;
	}

	public static void LogError(string methodName, string parameterString, Exception exception)
	{
		// Only the exception's message is logged, not its stack trace; the timestamp has minute
		// precision.
		Log.Error(fullAppName, DateTime.Now.ToString("dd/MM/yyyy HH:mm") +
			" ERROR: " + methodName + "(" + parameterString +
			") Exception Message: " + exception.Message);
	}

	public static void LogInfo(string methodName, string parameterString = "no params", string message = "no message")
	{
		Log.Info(fullAppName, DateTime.Now.ToString("dd/MM/yyyy HH:mm") +
			" INFO: " + methodName + "(" + parameterString +
			") Message: " + message);
	}

	public static void LogInfo(Context context, string methodName, string parameterString = "no params", string message = "no message")
	{
		Log.Info(fullAppName, DateTime.Now.ToString("dd/MM/yyyy HH:mm") +
			" INFO: " + methodName + "(" + parameterString +
			") Message: " + message);
		// The toast shows the method name and message but omits the timestamp and parameters.
		Toast.MakeText(context, methodName + " - Message: " + message, ToastLength.Short).Show();
	}

	public static void LogWarn(string methodName, string parameterString = "no params", string message = "no message")
	{
		Log.Warn(fullAppName, DateTime.Now.ToString("dd/MM/yyyy HH:mm") +
			" WARNING: " + methodName + "(" + parameterString +
			") Message: " + message);
	}
}
