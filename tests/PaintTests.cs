/*
 * Checks car paint in two ways. In the garage (level 1) and in the one-car paint shops (levels 10
 * to 12), clicks on the CAR PAINT sliders must colour the body, be saved as redColor, greenColor
 * and blueColor plus the car's name, and come back after a reload. On the track (level 2), each
 * "<name>Game" body must show its saved colour or a fixed default. The material buttons of levels
 * 13 and 14 step a saved material number that wraps around at both ends, and the track later puts
 * that material on.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Car paint in the garage and paint shops, and the colours and materials that it leaves on a track.
public class PaintTests : GameTest
{
	[Theory]
	[InlineData(1, 0, "FORD_GT")]
	[InlineData(1, 2, "Ferrari360")]
	[InlineData(1, 3, "Mustang")]
	[InlineData(1, 4, "Gallardo")]
	[InlineData(1, 5, "Carrera")]
	[InlineData(1, 7, "Countach")]
	[InlineData(1, 8, "Aston")]
	[InlineData(1, 9, "Logan")]
	[InlineData(1, 10, "Shelby")]
	[InlineData(10, 0, "Diablo")]
	[InlineData(11, 0, "RogueV6")]
	[InlineData(12, 0, "Viper")]
	public void SlidersPaintTheBodySaveTheColourAndItComesBack (int level, int car, string name)
	{
		PlayerPrefs.SetInt("selectedCarPref", car);
		Load(level);
		Run(0.2f);
		// The sliders are taken in drawing order as red, green and blue, and a click at a fraction
		// of a slider's width sets that fraction: 0.25 across gives red 0.25.
		Drawn[] sliders = Host.Drawn.Where(d => d.Kind == "Slider" && d.Window == "CAR PAINT").ToArray();
		Click(sliders[0], 0.25f);
		Click(sliders[1], 0.5f);
		Click(sliders[2], 0.75f);
		Color painted = new Color(0.25f, 0.5f, 0.75f, 1);
		Near(painted, Paint(name).color);
		// The last argument compares floats to three decimal places.
		Assert.Equal(0.25f, PlayerPrefs.GetFloat("redColor" + name), 3);
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("greenColor" + name), 3);
		Assert.Equal(0.75f, PlayerPrefs.GetFloat("blueColor" + name), 3);

		Load(level);
		Run(0.2f);
		Near(painted, Paint(name).color);
	}

	[Fact]
	public void TrackBodiesTakeTheirSavedColourOrTheirDefaults ()
	{
		// Ordinal order puts "FORD_GT" before "Ferrari360", because uppercase O sorts ahead of
		// lowercase e. The defaults array follows the same order.
		string[] cars = { "Aston", "Carrera", "Countach", "Diablo", "FORD_GT", "Ferrari360", "Gallardo", "Logan", "Mustang", "RogueV6", "Shelby", "Viper" };
		Color[] defaults =
		{
			new Color(0, 0.182f, 0.216f, 1), new Color(0.12f, 0.238f, 0.048f, 1), new Color(1, 0.493f, 0, 1), new Color(1, 0.8f, 0.2f, 1),
			new Color(0, 0.095f, 0.047f, 1), new Color(1, 0.635f, 0, 1), new Color(1, 1, 1, 1), new Color(0, 0.369f, 0.627f, 1),
			new Color(0, 0.581f, 1, 1), new Color(1, 0.635f, 0, 1), new Color(0.351f, 0.5f, 0.2f, 1), new Color(0, 0.338f, 0.6f, 1)
		};
		Load(2);
		for (int i = 0; i < cars.Length; i++)
			Near(defaults[i], Paint(cars[i] + "Game").color);

		for (int i = 0; i < cars.Length; i++)
		{
			// For example, Aston (i = 0) gets (0, 0.5, 1), and Viper (i = 11) gets (0.55, 0.5,
			// 0.45).
			PlayerPrefs.SetFloat("redColor" + cars[i], i / 20f);
			PlayerPrefs.SetFloat("greenColor" + cars[i], 0.5f);
			PlayerPrefs.SetFloat("blueColor" + cars[i], 1 - i / 20f);
		}
		Load(2);
		for (int i = 0; i < cars.Length; i++)
			Near(new Color(i / 20f, 0.5f, 1 - i / 20f, 1), Paint(cars[i] + "Game").color);
	}

	[Fact]
	public void MaterialButtonsStepWithWrapAroundAndTheTrackPutsTheSavedOneOn ()
	{
		Load(13);
		Click(">");
		Assert.Equal(1, PlayerPrefs.GetInt("MatNumberRebel"));
		// The saved number changes at once, but the mesh still shows the old paint after Click's
		// two frames; both meshes show the new one only after Run(0.1f).
		Assert.Equal("RebelPaint0", Paint("RebelMesh0").name);
		Run(0.1f);
		Assert.Equal("RebelPaint1", Paint("RebelMesh0").name);
		Assert.Equal("RebelPaint1", Paint("RebelMesh1").name);
		Click("<");
		// Two steps back from 1 go 1, 0, 3, so the Rebel has four materials, 0 to 3.
		Click("<");
		Run(0.1f);
		Assert.Equal(3, PlayerPrefs.GetInt("MatNumberRebel"));
		Assert.Equal("RebelPaint3", Paint("RebelMesh1").name);

		Load(14);
		// Stepping back from 0 wraps to 2, so the Sportscar has three materials, and > from 2
		// wraps to 0. The final < leaves 2 saved for the track to use.
		Click("<");
		Run(0.1f);
		Assert.Equal(2, PlayerPrefs.GetInt("MatNumberSportscar"));
		Assert.Equal("SportscarPaint2", Paint("SportscarMesh0").name);
		Click(">");
		Run(0.1f);
		Assert.Equal("SportscarPaint0", Paint("SportscarMesh0").name);
		Click("<");

		Load(2);
		Assert.Equal("RebelGamePaint3", Paint("RebelGameMesh0").name);
		Assert.Equal("RebelGamePaint3", Paint("RebelGameMesh1").name);
		Assert.Equal("SportscarGamePaint2", Paint("SportscarGameMesh0").name);
	}
}
