/*
 * Checks the computer player's ship placement and firing choices, and that the boat and player
 * records return what their constructors were given. The assembly attribute below makes xUnit run
 * every test in the project one after another, because the test classes write shared static state
 * such as Input fields, Console.Out and the loaded scene.
 */
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AIObjectTests
{
	[Fact]
	public void SetupPlayerPlacesFiveStraightShipsInsideTheGridWithoutOverlap()
	{
		// Index 0 is unused, so lengths[k] is the length of ship id k, and the five lengths add up
		// to 17.
		int[] lengths = { 0, 5, 4, 3, 3, 2 };
		for (int run = 0; run < 50; run++)
		{
			AIObject ai = new AIObject();
			int[,] grid = ai.setupPlayer(1, 1, 1, 1, 1);
			for (int k = 1; k <= 5; k++)
				for (int i = 0; i < lengths[k]; i++)
					Assert.Equal(k, ai.rot[k] == 0 ? grid[ai.posx[k], ai.posy[k] - i] : grid[ai.posx[k] + i, ai.posy[k]]);
			// Exactly 17 filled cells means no ship overwrote another and no extra cell was
			// filled.
			Assert.Equal(17, grid.Cast<int>().Count(id => id != 0));
		}
	}

	[Fact]
	public void FireCpuContinuesALineThenTakesANeighbourThenTheLastOpenCell()
	{
		AIObject ai = new AIObject();
		int[,] grid = new int[9, 9];
		grid[3, 4] = grid[3, 5] = 1;
		// With two cells marked 1 in column 3, the line is extended at its lower end first; once
		// that cell holds 2, it is extended at the other end.
		Assert.Equal("3,3", ai.FireCPU(grid).ToString());
		grid[3, 3] = 2;
		Assert.Equal("3,6", ai.FireCPU(grid).ToString());

		grid = new int[9, 9];
		grid[3, 2] = 2;
		grid[4, 2] = grid[5, 2] = 1;
		Assert.Equal("6,2", ai.FireCPU(grid).ToString());

		grid = new int[9, 9];
		grid[0, 0] = 1;
		Assert.Equal("0,1", ai.FireCPU(grid).ToString());

		for (int x = 0; x < 9; x++)
			for (int y = 0; y < 9; y++)
				grid[x, y] = x + y == 16 ? 0 : 2;
		grid[0, 0] = 1;
		// x + y is 16 only at (8,8), so that is the one cell still 0, and it must be chosen even
		// though it is far from the marked cell.
		Assert.Equal("8,8", ai.FireCPU(grid).ToString());
	}
}

public class RecordTests
{
	[Fact]
	public void BoatAndPlayerRecordsKeepWhatTheyAreGiven()
	{
		BoatObject boat = new BoatObject(3, 2, "cruiser", 1, 2, 3, 4, 5, 6, 7);
		Assert.Equal(("cruiser", 3, 2, 7, -1, 0), (boat.getname(), boat.gettype(), boat.nblife, boat.id, boat.posx, boat.orientation));
		Assert.Equal((1f, 2f, 3f, 4f, 5f, 6f), (boat.decalxh, boat.decalyh, boat.decalzh, boat.decalxv, boat.decalyv, boat.decalzv));
		PlayerObject player = new PlayerObject("ann", 2, 1, "127.0.0.1", 30);
		Assert.Equal(("ann", 2, 1, "127.0.0.1", 30), (player.name, player.state, player.num, player.ip, player.getjeton()));
	}
}
