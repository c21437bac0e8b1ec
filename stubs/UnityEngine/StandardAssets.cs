/*
 * Plain stand-ins for the engine's standard-asset scripts the game uses, not those scripts: the
 * touch pads (no touch screen here, so they rest centred and untouched), the mouse-look and
 * rotation-constraint behaviours (only switched on and off by the game) and Perlin noise, which
 * is real smooth gradient noise.
 */
using System;
using UnityEngine;

public class Joystick : MonoBehaviour
{
	public Vector2 position;
	public int tapCount;

	public bool IsFingerDown()
	{
		return false;
	}

	public void Disable()
	{
		enabled = false;
	}
}

public class MouseLook : MonoBehaviour
{
}

public class RotationConstraint : MonoBehaviour
{
}

public class Perlin
{
	private readonly int[] permutation = new int[512];

	public Perlin()
	{
		System.Random random = new System.Random();
		for (int i = 0; i < 256; i++) permutation[i] = i;
		for (int i = 255; i > 0; i--)
		{
			int j = random.Next(i + 1);
			(permutation[i], permutation[j]) = (permutation[j], permutation[i]);
		}
		for (int i = 0; i < 256; i++) permutation[256 + i] = permutation[i];
	}

	// Gradient noise: zero on every whole-number point, smooth in between, within about -1 to 1.
	public float Noise(float x, float y, float z)
	{
		int X = (int)Math.Floor(x) & 255, Y = (int)Math.Floor(y) & 255, Z = (int)Math.Floor(z) & 255;
		x -= (float)Math.Floor(x);
		y -= (float)Math.Floor(y);
		z -= (float)Math.Floor(z);
		float u = Fade(x), v = Fade(y), w = Fade(z);
		int a = permutation[X] + Y, aa = permutation[a] + Z, ab = permutation[a + 1] + Z;
		int b = permutation[X + 1] + Y, ba = permutation[b] + Z, bb = permutation[b + 1] + Z;
		return Lerp(w,
			Lerp(v, Lerp(u, Grad(permutation[aa], x, y, z), Grad(permutation[ba], x - 1, y, z)),
				Lerp(u, Grad(permutation[ab], x, y - 1, z), Grad(permutation[bb], x - 1, y - 1, z))),
			Lerp(v, Lerp(u, Grad(permutation[aa + 1], x, y, z - 1), Grad(permutation[ba + 1], x - 1, y, z - 1)),
				Lerp(u, Grad(permutation[ab + 1], x, y - 1, z - 1), Grad(permutation[bb + 1], x - 1, y - 1, z - 1))));
	}

	private static float Fade(float t)
	{
		return t * t * t * (t * (t * 6 - 15) + 10);
	}

	private static float Lerp(float t, float a, float b)
	{
		return a + t * (b - a);
	}

	// One of twelve edge directions of a cube, picked by the hash.
	private static float Grad(int hash, float x, float y, float z)
	{
		int h = hash % 12;
		float u = h < 8 ? x : y;
		float v = h < 4 ? y : z;
		return ((h & 1) == 0 ? u : -u) + ((h & 2) == 0 ? v : -v);
	}
}
