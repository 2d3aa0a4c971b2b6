/*
 * Drives the props and fps scenes through Session commands and checks where props end up, how the
 * player moves and jumps, what a Fire1 press writes to disk, and how the muzzle flash is placed
 * and removed. Each test loads its scene, reads transforms, files or the object list through Host
 * and Get, and compares them with exact or tolerance-based expectations.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class PropsAndFpsTests : Session
{
	[Theory]
	[InlineData(800, -1.264656f, 7.83454f)]
	[InlineData(854, -0.1317462f, 8.145428f)]
	[InlineData(1024, -0.7152938f, 8.118558f)]
	[InlineData(1280, 0, 0)]
	public void PropsMoveForTheirThreeScreenWidthsOnly(int width, float barrelX, float barrelZ)
	{
		Run("screen " + width + " 600", "load props", "wait 0.02");
		// Only objects whose names contain a dot count as props, and there must be 45 of them.
		var props = Host.Objects().Where(go => go.name.Contains(".")).ToList();
		Assert.Equal(45, props.Count);
		// At width 1280 every prop sits at the origin, and at the other three widths none does, so
		// only those widths move the props.
		Assert.All(props, prop => Assert.Equal(width == 1280, prop.transform.position == Vector3.zero));
		Vector3 barrel = Get<Transform>("propsCollMgr19.barrel1").position;
		// Exact float comparison, so the expected barrel coordinates must match the computed
		// position bit for bit.
		Assert.Equal(barrelX, barrel.x);
		Assert.Equal(barrelZ, barrel.z);
	}

	/// <summary>
	/// Holds both axes for one second, releases them and waits 0.1 s more, so the returned
	/// displacement includes any movement after release.
	/// </summary>
	Vector3 Move(float horizontal, float vertical)
	{
		Transform player = Get<Transform>("Player");
		Vector3 start = player.position;
		Run("axis Horizontal " + horizontal, "axis Vertical " + vertical, "wait 1", "axis Horizontal 0", "axis Vertical 0", "wait 0.1");
		return player.position - start;
	}

	[Fact]
	public void AxesMoveThePlayerAlongItsFacingAndJumpLandsAgain()
	{
		Run("load fps", "wait 0.02");
		Assert.Equal(6f, Move(0, 1).z, 0.001f);
		// Full diagonal input also covers 6 units, no more than straight forward, and half forward
		// covers 1.5, not half of 6, so distance is not proportional to the axis value.
		Assert.Equal(6f, Move(1, 1).magnitude, 0.001f);
		Assert.Equal(1.5f, Move(0, 0.5f).magnitude, 0.001f);
		Assert.Equal(Vector3.zero, Move(0, 0));
		Transform player = Get<Transform>("Player");
		// After a 90 degree turn about y, forward input moves along x, so movement follows the
		// player's facing.
		player.rotation = Quaternion.Euler(0, 90, 0);
		Assert.Equal(6f, Move(0, 1).x, 0.001f);
		float top = 0;
		Run("button Jump");
		// Samples 75 steps of 0.02 s after the jump; the peak must be about 2.25, and the player
		// must end back at height 1 exactly.
		for (int i = 0; i < 75; i++)
		{
			Run("wait 0.02");
			top = Math.Max(top, player.position.y);
		}
		Assert.Equal(2.25f, top, 0.1f);
		Assert.Equal(1f, player.position.y);
	}

	[Fact]
	public void Fire1WritesABlankScreenshotOfTheScreenSize()
	{
		string home = Environment.CurrentDirectory;
		// The screenshot lands in the working directory, so the test switches to a fresh temp
		// directory and restores the old one in finally.
		Environment.CurrentDirectory = Directory.CreateTempSubdirectory().FullName;
		try
		{
			Run("screen 320 200", "load fps", "button Fire1");
			byte[] png = File.ReadAllBytes("Screenshot.png");
			Assert.Equal(new byte[] { 137, 80, 78, 71 }, png.Take(4));
			// PNG keeps width and height as big-endian 32-bit values from byte 16, so these bytes
			// must match the 320 by 200 screen set above.
			Assert.Equal(new byte[] { 0, 0, 1, 64, 0, 0, 0, 200 }, png.Skip(16).Take(8));
			File.Delete("Screenshot.png");
			// A wait with no press must not write the file again; only a new Fire1 press does.
			Run("wait 0.02");
			Assert.False(File.Exists("Screenshot.png"));
			Run("button Fire1");
			Assert.True(File.Exists("Screenshot.png"));
		}
		finally
		{
			Environment.CurrentDirectory = home;
		}
	}

	[Fact]
	public void MuzzleFlashFacesTheCameraWithARightAngleRollAndGoes()
	{
		Run("load fps", "wait 0.02");
		Vector3 angles = Get<Transform>("muzzleFlash").localEulerAngles;
		// Only the x and y of the flash's local rotation are fixed, and the roll may be 0, 90 or
		// 180 degrees.
		Assert.Equal(new Vector3(0, 180, 0), new Vector3(angles.x, angles.y, 0));
		Assert.Contains(angles.z, new[] { 0f, 90f, 180f });
		// 0.06 s later, the flash object must be gone from the scene.
		Run("wait 0.06");
		Assert.DoesNotContain(Host.Objects(), go => go.name == "muzzleFlash");
	}
}
