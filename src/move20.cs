/*
 * Moves this object and the water forward at 3 units per second and drops up to 20 rocks ahead of
 * it, spread over three lanes at x = -3, 0 and 3. Each frame, two random numbers pick a grid cell,
 * and the y value picks the lane. A lane takes no second rock until all three lanes have one, and
 * then the lane flags clear. Each new rock's distance ahead of the current position grows by 10,
 * and a star is placed 6.5 units past a rock only when x and y fall in the same band.
 */
using System;
using UnityEngine;

[Serializable]
public class move20 : MonoBehaviour
{
	public Transform score;

	public Transform water;

	public Transform CameraPivot;

	public Transform button;

	public Transform rock;

	/// <summary>
	/// Static, so all instances share it. Start resets it to 0, and Update stops spawning once it
	/// reaches 20.
	/// </summary>
	[NonSerialized]
	public static int rockno;

	public Transform star;

	/// <summary>
	/// Lane flags for x = -3, 0 and 3. A set flag blocks further rocks in that lane until all three
	/// are set.
	/// </summary>
	public bool side1;

	public bool side2;

	public bool side3;

	public int x;

	public int y;

	/// <summary>
	/// Added to the current z of each new rock. It grows by 10 per rock, so rocks keep spreading
	/// ahead even as this object moves.
	/// </summary>
	public int SpawnOffset;

	public move20()
	{
	}

	public virtual void Start()
	{
		score.gameObject.active = true;
		side1 = false;
		side2 = false;
		side3 = false;
		// Parenting the pivot here makes it follow the forward movement applied in Update.
		CameraPivot.parent = transform;
		rockno = 0;
		button.gameObject.active = true;
		SpawnOffset = 0;
	}

	public virtual void Update()
	{
		// The integer Range excludes its upper bound, so x and y lie in 0..89 and each falls in
		// one of three bands of 30.
		x = UnityEngine.Random.Range(0, 90);
		y = UnityEngine.Random.Range(0, 90);
		transform.Translate(Vector3.forward * Time.deltaTime * 3);
		water.Translate(Vector3.forward * Time.deltaTime * 3);
		// Example: at z = 12 with SpawnOffset 20, x = 5 and y = 10 pick the left lane. SpawnOffset
		// becomes 30, the rock goes to z = 42 and the star to z = 48.5.
		if (rockno < 20)
			if (x < 30)
			{
				if (y < 30)
				{
					if (!side1)
					{
						SpawnOffset += 10;
						side1 = true;
						rockno++;
						Instantiate(rock, new Vector3(-3, -1.5f, transform.position.z + SpawnOffset), Quaternion.Euler(0, 0, 0));
						Instantiate(star, new Vector3(-3, 0, transform.position.z + SpawnOffset + 6.5f), Quaternion.Euler(0, 0, 0));
					}
				}
				else if (y < 60)
				{
					if (!side2)
					{
						SpawnOffset += 10;
						side2 = true;
						rockno++;
						Instantiate(rock, new Vector3(0, -1.5f, transform.position.z + SpawnOffset), Quaternion.Euler(0, 0, 0));
					}
				}
				else if (y < 90)
				{
					if (!side3)
					{
						SpawnOffset += 10;
						side3 = true;
						rockno++;
						Instantiate(rock, new Vector3(3, -1.5f, transform.position.z + SpawnOffset), Quaternion.Euler(0, 0, 0));
					}
				}
			}
			else if (x < 60)
			{
				if (y < 30)
				{
					if (!side1)
					{
						SpawnOffset += 10;
						side1 = true;
						rockno++;
						Instantiate(rock, new Vector3(-3, -1.5f, transform.position.z + SpawnOffset), Quaternion.Euler(0, 0, 0));
					}
				}
				else if (y < 60)
				{
					if (!side2)
					{
						SpawnOffset += 10;
						side2 = true;
						rockno++;
						Instantiate(rock, new Vector3(0, -1.5f, transform.position.z + SpawnOffset), Quaternion.Euler(0, 0, 0));
						Instantiate(star, new Vector3(0, 0, transform.position.z + SpawnOffset + 6.5f), Quaternion.Euler(0, 0, 0));
					}
				}
				else if (y < 90)
				{
					if (!side3)
					{
						SpawnOffset += 10;
						side3 = true;
						rockno++;
						Instantiate(rock, new Vector3(3, -1.5f, transform.position.z + SpawnOffset), Quaternion.Euler(0, 0, 0));
					}
				}
			}
			else if (x < 90)
				if (y < 30)
				{
					if (!side1)
					{
						SpawnOffset += 10;
						side1 = true;
						rockno++;
						Instantiate(rock, new Vector3(-3, -1.5f, transform.position.z + SpawnOffset), Quaternion.Euler(0, 0, 0));
					}
				}
				else if (y < 60)
				{
					if (!side2)
					{
						SpawnOffset += 10;
						side2 = true;
						rockno++;
						Instantiate(rock, new Vector3(0, -1.5f, transform.position.z + SpawnOffset), Quaternion.Euler(0, 0, 0));
					}
				}
				else if (y < 90)
				{
					if (!side3)
					{
						SpawnOffset += 10;
						side3 = true;
						rockno++;
						Instantiate(rock, new Vector3(3, -1.5f, transform.position.z + SpawnOffset), Quaternion.Euler(0, 0, 0));
						Instantiate(star, new Vector3(3, 0, transform.position.z + SpawnOffset + 6.5f), Quaternion.Euler(0, 0, 0));
					}
				}
		// Once every lane has a rock, clearing the flags opens all three lanes again.
		if (side1 && side2 && side3)
		{
			side1 = false;
			side2 = false;
			side3 = false;
		}
	}

	public virtual void Main()
	{
	}
}
