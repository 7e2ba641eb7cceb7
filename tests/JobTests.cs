/*
 * Runs the example program once, from the static constructor, with console output captured into a
 * shared writer; each test then checks regular expressions against that whole log.
 */
using System;
using System.IO;
using Xunit;

// The jobs as the example's run shows them.
public class JobTests
{
	static readonly StringWriter Log = new();

	static JobTests()
	{
		Console.SetOut(Log);
		// The entry point is taken from the assembly that defines GameEvents and is called with a
		// null args array.
		typeof(GameEvents).Assembly.EntryPoint.Invoke(null, [null]);
	}

	/// <summary>
	/// Each pattern must match somewhere in the log; Assert.Matches fails the test on the first one
	/// that doesn't.
	/// </summary>
	static void Shows(params string[] patterns) => Array.ForEach(patterns, pattern => Assert.Matches(pattern, Log.ToString()));

	[Fact]
	public void HelicopterPatrols() => Shows("\n2s: [^;]*x = 10, y = 10, z = 0,", "5s: [^;]*x = 0, y = 10, z = 0,");

	[Fact]
	public void HelicopterFacesPlayer() => Shows("\n2s: [^;]* facing -90,");

	[Fact]
	public void HelicopterFires() => Shows("(?s)1s: .*Helicopter flash shown.*5s: ");

	/// <summary>
	/// The lookahead requires that no helicopter sound is logged anywhere after the 4s line.
	/// </summary>
	[Fact]
	public void HelicopterSound() => Shows("Helicopter plays engine\n4s:", "(?s)\n4s: (?!.*Helicopter plays)");

	[Fact]
	public void HelicopterShotDown() => Shows("flash hidden\n.* explosion shown\n.* flames shown\nAnimalKilled\nHelicopterKilled\nplays explosion4\n8s: helicopter Untagged.*\n9s",
		"10s: [^;]*False;", "11s: [^;]*z = 10,[^;]*True;", "14s: helicopter Enemy");

	[Fact]
	public void PlaneSound() => Shows("plays plane[12]\n5s:", "(?s)\n5s: (?!.*Plane plays)");

	[Fact]
	public void PlaneShotDown() => Shows("7s: .*\nHIT!\nPlane explosion shown\n.*\nAnimalKilled\nTruckKilled\nplays explosion4",
		"8s: .* animator False, kinematic False", "9s: .*False; prop", "HIT!\n10s: .*True; prop");

	[Fact]
	public void PropSpins() => Shows("14s: .* prop at 140\n");

	[Fact]
	public void PrivacyClickOpensPage() => Shows("Opening http://www.appmaker.example/privacy-policy.php");
}
