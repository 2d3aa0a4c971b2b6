using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the example afresh and drives it with its commands; what the example and the
/// stand-ins print is kept for the test to read.
/// </summary>
public abstract class Session : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter printed = new StringWriter();

	protected Session()
	{
		Console.SetOut(printed);
		Program.Start();
	}

	public void Dispose() { Console.SetOut(console); }

	/// <summary>Runs the commands and returns what they printed.</summary>
	protected string Run(params string[] commands)
	{
		int from = printed.GetStringBuilder().Length;
		foreach (string command in commands)
			Program.Execute(command);
		string said = printed.ToString().Substring(from);
		Assert.DoesNotContain("error in", said);
		return said;
	}

	/// <summary>The script on the scene object of that name.</summary>
	protected static T Get<T>(string name) where T : Component
	{
		return Host.Objects().First(go => go.name == name).GetComponent<T>();
	}

	protected static bool Active(string name) { return Host.Objects().First(go => go.name == name).activeInHierarchy; }
}
