using System.Linq;
using UnityEngine;
using Xunit;

// The scripts keep static state across levels and tests, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ShipTests
{
	static int Count(string tag) => Host.Objects.Count(o => o.tag == tag);

	/// <summary>S2: space with ammo fires at once and spends 1; with none, no bullet.</summary>
	[Fact]
	public void SpaceFiresABulletOnlyWithAmmo()
	{
		Host.Start(Scenes.Ship, 1);
		playerscript.bulletCount = 1;
		playerscript.slowfire = 0;
		Host.Hold("space");
		Host.Frame();
		Assert.Equal(0, playerscript.bulletCount);
		Assert.Equal(1, Count("bullet"));
		Host.Release("space");
		Host.Frame();
		Host.Hold("space");
		Host.Frame();
		Assert.Equal(0, playerscript.bulletCount);
		Assert.Equal(1, Count("bullet"));
	}
}
