using System.IO;
using System.Linq;
using Xunit;

// The scripts and the engine stand-in keep statics: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	/// <summary>Starts the example as a player does, types the commands, and returns what it printed, without the clock.</summary>
	public static string[] Run(params string[] commands)
	{
		var output = new StringWriter();
		var host = new Host(output, 7);
		foreach (var c in commands)
			host.Do(c);
		return output.ToString().Split('\n').Select(l => l.Length > 8 ? l.Substring(8).Trim() : "").ToArray();
	}

	/// <summary>What was printed after the last such line, such as "scene 2 loaded".</summary>
	public static string[] After(this string[] lines, string line) => lines.Skip(System.Array.LastIndexOf(lines, line) + 1).ToArray();

	/// <summary>The commands, and a tap of the same object n times.</summary>
	public static string[] Taps(string name, int n) => Enumerable.Repeat("tap " + name, n).ToArray();
}
