/*
 * Drives the garage and the showroom through GameTest's helpers and then reads the result back
 * from the scene. Each test loads a level and steps frames with Run, presses keys or clicks drawn
 * controls, and then checks three things: which garage car's paint window or which showroom
 * cylinder's reflection is enabled, where the camera has glided to, and what selectedCarPref
 * holds. A stored choice is written to PlayerPrefs before Load, so the level reads it as it
 * starts.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Choosing a car: one row in the garage (level 1), two rows in the showroom (level 0).
public class CarSelectionTests : GameTest
{
	/// <summary>
	/// The tests expect these nine to be cars 0, 2 to 5 and 7 to 10, so cars 1 and 6 show no paint
	/// window and PaintWindows comes back empty for them.
	/// </summary>
	static readonly string[] Painted = { "FORD_GT", "Ferrari360", "Mustang", "Gallardo", "Carrera", "Countach", "Aston", "Logan", "Shelby" };

	// The garage cars whose paint window is on.
	static string[] PaintWindows ()
	{
		// Single throws unless the car carries exactly one MonoBehaviour, so an extra script on a
		// car fails the test here.
		return Painted.Where(name => Find(name).GetComponents<MonoBehaviour>().Single().enabled).ToArray();
	}

	// The showroom cylinders whose reflection is on.
	static int[] Reflections ()
	{
		// Cylinders 0 to 7 form the first row and 8 to 14 the second; stepping left from 0 wraps
		// to 7.
		return Enumerable.Range(0, 15).Where(i => Get<MirrorReflection>("Cylinder" + i).enabled).ToArray();
	}

	[Fact]
	public void GarageStepsThroughCarsGlidesToThemAndSavesTheChoice ()
	{
		Load(1);
		Run(0.2f);
		Assert.Equal(new[] { "FORD_GT" }, PaintWindows());
		// The arrow and the > button each step one car: 0 to 1, which has no paint window, then on
		// to 2, Ferrari360.
		Key(KeyCode.RightArrow);
		Click(">");
		Run(0.2f);
		Assert.Equal(new[] { "Ferrari360" }, PaintWindows());
		Run(10);
		Transform camera = Find("Camera").transform;
		// Ten seconds is enough for the glide to settle; car 2 sits under camera x 20, and car 10
		// under x 100 in the next test.
		Near(new Vector3(20, 1.5f, -5), camera.position, 0.05f);
		Assert.True(Angle(camera, Find("Ferrari360").transform.position) < 1);

		Click("<");
		Run(0.2f);
		Assert.Empty(PaintWindows());
		Key(KeyCode.Return);
		Assert.Equal(1, PlayerPrefs.GetInt("selectedCarPref"));
		Assert.True(Get<SelectMenuGUI>("Menus").enabled);
		Assert.False(Find("EnterToSelect").activeSelf);
	}

	[Fact]
	public void GarageOpensOnTheStoredCarWrapsAroundAndOTogglesThePaintWindow ()
	{
		PlayerPrefs.SetInt("selectedCarPref", 9);
		Load(1);
		Run(0.2f);
		Assert.Equal(new[] { "Logan" }, PaintWindows());
		Key(KeyCode.O);
		Assert.Empty(PaintWindows());
		Key(KeyCode.O);
		Run(0.2f);
		Assert.Equal(new[] { "Logan" }, PaintWindows());

		// Car 10 is the last car, so two steps from 9 pass 10 and wrap to 0, and one step left
		// wraps back to 10.
		Key(KeyCode.RightArrow);
		Key(KeyCode.RightArrow);
		Run(0.2f);
		Assert.Equal(new[] { "FORD_GT" }, PaintWindows());
		Key(KeyCode.LeftArrow);
		Run(10);
		Assert.Equal(new[] { "Shelby" }, PaintWindows());
		Near(new Vector3(100, 1.5f, -5), Find("Camera").transform.position, 0.05f);
	}

	[Fact]
	public void ShowroomStepsWithinARowSwitchesRowsAndSavesTheChoice ()
	{
		Load(0);
		Run(0.2f);
		Assert.Equal(new[] { 0 }, Reflections());
		Key(KeyCode.LeftArrow);
		Run(0.2f);
		Assert.Equal(new[] { 7 }, Reflections());
		Key(KeyCode.RightArrow);
		Run(10);
		Assert.Equal(new[] { 0 }, Reflections());
		Transform camera = Find("Camera").transform;
		Near(new Vector3(0, 1.8f, -5), camera.position, 0.05f);
		Assert.True(Angle(camera, Find("Car0").transform.position) < 1);

		Key(KeyCode.UpArrow);
		Assert.True(Get<SelectCarToDrive2>("Camera").enabled);
		Assert.False(Get<SelectCarToDrive1>("Camera").enabled);
		Run(0.2f);
		Key(KeyCode.LeftArrow);
		Run(0.2f);
		// Left wraps within the second row to its last cylinder, 14. The filter leaves out the
		// first row, whose reflection this check ignores.
		Assert.Equal(new[] { 14 }, Reflections().Where(i => i >= 8));
		Key(KeyCode.Return);
		Assert.Equal(14, PlayerPrefs.GetInt("selectedCarPref"));
		Assert.True(Get<SelectMenuGUI>("Menus").enabled);

		Key(KeyCode.DownArrow);
		Assert.True(Get<SelectCarToDrive1>("Camera").enabled);
		// The first row still holds car 0, so switching rows back and pressing Return saves 0, not
		// 14.
		Key(KeyCode.Return);
		Assert.Equal(0, PlayerPrefs.GetInt("selectedCarPref"));
	}

	[Fact]
	public void ShowroomOpensAStoredSecondRowCarOnThatRow ()
	{
		PlayerPrefs.SetInt("selectedCarPref", 10);
		Load(0);
		Run(0.5f);
		Assert.True(Get<SelectCarToDrive2>("Camera").enabled);
		Assert.False(Get<SelectCarToDrive1>("Camera").enabled);
		Assert.Equal(new[] { 10 }, Reflections().Where(i => i >= 8));
		Run(10);
		Near(new Vector3(20, 1.8f, 5), Find("Camera").transform.position, 0.05f);
	}
}
