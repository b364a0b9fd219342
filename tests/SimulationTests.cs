using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Xunit;

namespace antlife
{
	// One run of the simulation, joined as Main joins it, shared by all tests; each test watches
	// the public static state while _MainPart loops on its own thread.
	public class SimulationTests
	{
		static Exception failure;
		// The ants' places at the start, x of all ten then y; the first test to ask starts the run.
		static readonly Lazy<int[]> placed = new Lazy<int[]>(Start);
		
		static int[] Start()
		{
			Program._ModuleInit();
			Program._ChangeInitialValues();
			var thread = new Thread(() =>
			{
				try { Program._MainPart(); }
				catch (Exception e) { failure = e; }
			});
			thread.IsBackground = true;
			thread.Start();
			// Ant 10's lifetime is set last when the ants are placed; the first frame's draw
			// pass follows, so the ants have not moved yet.
			SpinWait.SpinUntil(() => Program.anttime.NullBasedArray[9] > 0 || failure != null);
			return Program.antx.NullBasedArray.Concat(Program.anty.NullBasedArray).ToArray();
		}
		
		// Polls until the condition holds, failing when the simulation has thrown or time is up.
		static void WaitFor(Func<bool> condition, int seconds = 60)
		{
			Assert.NotNull(placed.Value);
			var clock = Stopwatch.StartNew();
			while (true)
			{
				Assert.True(failure == null, "the simulation threw: " + failure);
				if (condition()) return;
				Assert.True(clock.Elapsed.TotalSeconds < seconds, "timed out");
				Thread.Yield();
			}
		}
		
		static void WaitTicks(int ticks)
		{
			var end = Program.t + ticks;
			WaitFor(() => Program.t >= end);
		}
		
		static int[] Cell(int x, int y)
		{
			return Program.map.NullBasedArray[x - 1].NullBasedArray[y - 1].NullBasedArray;
		}
		
		static bool Near(int x, int y, int otherx, int othery)
		{
			return Math.Abs(x - otherx) <= 10 && Math.Abs(y - othery) <= 10;
		}
		
		[Fact]
		public void StartDrawsFrameFieldAndMemoryPanel()
		{
			WaitTicks(2);
			int field = 0, undrawn = 0;
			for (var x = 1; x <= 500; x++)
				for (var y = 1; y <= 500; y++)
				{
					var cell = Cell(x, y);
					// No ant reaches within three cells of the edge, so that part of the frame
					// stays red; inside 5..495 the field is firebrick but for trails and ants.
					if (x <= 3 || y <= 3 || x >= 497 || y >= 497)
						Assert.Equal(new[] { 2, 2 }, cell);
					else if (x >= 5 && y >= 5 && x <= 495 && y <= 495)
					{
						Assert.InRange(cell[1], 1, 5);
						if (cell[1] == 5) field++;
						if (cell[0] != cell[1]) undrawn++;
					}
				}
			Assert.True(field > 491 * 491 / 2, "firebrick cells: " + field);
			Assert.True(undrawn < 1000, "cells not drawn yet: " + undrawn);
			for (var x = 1; x <= 100; x++)
				for (var y = 1; y <= 100; y++)
					if (x != y || x % 10 != 0)
						Assert.Equal(new[] { 5, 5 }, Program.antmemory.NullBasedArray[x - 1].NullBasedArray[y - 1].NullBasedArray);
		}
		
		[Fact]
		public void AntsWanderWithinTheBorder()
		{
			Assert.All(placed.Value, position => Assert.InRange(position, 5, 495));
			WaitFor(() => Program.anttime.NullBasedArray.Any(time => time > 60));
			var startx = (int[])Program.antx.NullBasedArray.Clone();
			var starty = (int[])Program.anty.NullBasedArray.Clone();
			var alive = Array.ConvertAll(Program.anttime.NullBasedArray, time => time > 60);
			var moved = new bool[10];
			var end = Program.t + 50;
			WaitFor(() =>
			{
				for (var k = 0; k < 10; k++)
				{
					Assert.InRange(Program.antx.NullBasedArray[k], 5, 495);
					Assert.InRange(Program.anty.NullBasedArray[k], 5, 495);
					moved[k] |= Program.antx.NullBasedArray[k] != startx[k] || Program.anty.NullBasedArray[k] != starty[k];
				}
				return Program.t >= end;
			});
			for (var k = 0; k < 10; k++)
				Assert.True(moved[k] || !alive[k], "ant " + (k + 1) + " did not move");
		}
		
		[Fact]
		public void AntsLayLarvaeAndAreRebornWhereTheyHatch()
		{
			WaitTicks(1);
			var gen = Program.gen;
			// Larvae already pending were laid before the test watched; only new ones are checked.
			var pending = Array.ConvertAll(Program.larvatime.NullBasedArray, time => time > 0);
			bool laid = false, reborn = false;
			WaitFor(() =>
			{
				for (var k = 0; k < 10; k++)
				{
					int larvatime = Program.larvatime.NullBasedArray[k], larvax = Program.larvax.NullBasedArray[k], larvay = Program.larvay.NullBasedArray[k];
					int antx = Program.antx.NullBasedArray[k], anty = Program.anty.NullBasedArray[k], anttime = Program.anttime.NullBasedArray[k];
					if (larvatime > 0 && !pending[k])
					{
						pending[k] = laid = true;
						Assert.InRange(larvatime, 51, 1000);
						Assert.True(Near(antx, anty, larvax, larvay), "larva laid away from the ant");
						Assert.True(anttime <= 50 || Program.antfun.NullBasedArray[k] > 0, "larva laid at lifetime " + anttime);
					}
					else if (larvatime == 0 && pending[k])
					{
						pending[k] = false;
						reborn = true;
						Assert.True(Near(antx, anty, larvax, larvay), "ant reborn away from its larva");
						Assert.True(anttime > 0, "ant not alive after hatching");
					}
				}
				return laid && reborn && Program.gen > gen;
			}, 120);
		}
		
		[Fact]
		public void MeetingOnTheRisingDiagonalTurnsTheAntGreenAndAddsLifetime()
		{
			// A living ant not meeting yet, with room for a partner up and to its right; most
			// ants may be dead, waiting for their larvae, so this may take a while.
			var a = -1;
			var ants = Enumerable.Range(0, 10).ToArray();
			WaitFor(() => (a = Array.FindIndex(ants, k => Program.anttime.NullBasedArray[k] > 200 && Program.antfun.NullBasedArray[k] == 0
				&& Program.antx.NullBasedArray[k] <= 450 && Program.anty.NullBasedArray[k] >= 50)) >= 0);
			var b = (a + 1) % 10;
			var lifetime = Program.anttime.NullBasedArray[a];
			// Keep ant b at x + 10, y - 10 of ant a; a meeting by chance within 100 ticks is rare.
			var end = Program.t + 100;
			WaitFor(() =>
			{
				int x = Program.antx.NullBasedArray[a], y = Program.anty.NullBasedArray[a];
				if (x + 10 <= 495 && y - 10 >= 5)
				{
					Program.antx.NullBasedArray[b] = x + 10;
					Program.anty.NullBasedArray[b] = y - 10;
				}
				return Program.antfun.NullBasedArray[a] > 0 || Program.t > end;
			});
			Assert.True(Program.antfun.NullBasedArray[a] > 0, "ant " + (a + 1) + " did not meet");
			WaitFor(() => Cell(Program.antx.NullBasedArray[a], Program.anty.NullBasedArray[a])[0] == 4);
			WaitFor(() => Program.antmemory.NullBasedArray[a * 10 + 9].NullBasedArray[a * 10 + 9].NullBasedArray[0] == 2);
			WaitFor(() => Program.anttime.NullBasedArray[a] > lifetime + 1000);
		}
	}
}
