/*
 * Runs an ant simulation on a 500 by 500 grid of cell states and paints it with GraphABC in an
 * endless loop. Main starts the runtime modules, allocates the arrays, then enters _MainPart.
 * _MainPart seeds the map, a 100 by 100 memory grid and ten ants, then repeats its frame loop
 * forever. Each frame repaints only the changed cells, moves every ant with lifetime left, stamps
 * the ant bodies, advances larvae and prints counters. All of this shares static fields, including
 * the loop counters i and ii and the step x and y, so each loop sets them before use and the
 * phases depend on running in this order within a frame.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using PABCSystem;



namespace antlife
{
	public partial class Program
	{
		/// <summary>
		/// Each cell holds two slots: [1] is the state the simulation writes and [0] is the state
		/// last painted. The render pass compares the two and then copies [1] into [0]. States 1 to
		/// 5 paint black, red, white, green and firebrick. Cell coordinates are 1-based, which is
		/// why every access subtracts 1.
		/// </summary>
		public static MapArray map;
		/// <summary>
		/// Same two-slot layout as map, painted with its x shifted by 620. After seeding, the code
		/// writes only cell (i*10, i*10) for each ant i; for example, ant 3's marker lands on pixel
		/// (650, 30).
		/// </summary>
		public static MemoryArray antmemory;
		/// <summary>
		/// Shared counters reused by every loop in _MainPart. The render passes also use them
		/// directly as pixel coordinates.
		/// </summary>
		public static int i;
		public static int ii;
		/// <summary>
		/// Hold the step of the ant being processed, each -1, 0 or 1 once steering ends. The
		/// seeding loop also uses them for the random start position.
		/// </summary>
		public static int x;
		public static int y;
		/// <summary>
		/// Frame counter, shown divided by 100 as the time.
		/// </summary>
		public static int t;
		/// <summary>
		/// Counts hatched larvae, one per hatch.
		/// </summary>
		public static int gen;
		public static int n;
		public static string text;
		
		/// <summary>
		/// The three calls must run in this order: _ModuleInit first, then _ChangeInitialValues,
		/// then _MainPart. _MainPart indexes every array without a null check, so the arrays must
		/// exist before it runs.
		/// </summary>
		[System.STAThread]
		public static void Main()
		{
			_ModuleInit();
			_ChangeInitialValues();
			_MainPart();
			GraphABC_implementation______.GraphABC_implementation______.__FinalizeModule__();
			PABCSystem_implementation______.PABCSystem_implementation______.__FinalizeModule__();
		}
		
		public static void _MainPart()
		{
			// Seeds the random generator before any ant position or lifetime is drawn.
			PABCSystem.PABCSystem.Randomize();
			// The first pass sets every cell to state 2. The second pass sets the square 5..495 to
			// state 5, which leaves a four-cell border in state 2 that the probes never read as
			// open ground.
			var a = (500);
			i = 1;
			if(i <= a)
				while (true)
				{
					var b = (500);
					ii = 1;
					if(ii <= b)
						while (true)
						{
							map.NullBasedArray[i - 1].NullBasedArray[ii - 1].NullBasedArray[1] = 2;
							if(ii == b) break;
							ii += 1;
						}
					if(i == a) break;
					i += 1;
				}
			var c = (495);
			i = 5;
			if(i <= c)
				while (true)
				{
					var e = (495);
					ii = 5;
					if(ii <= e)
						while (true)
						{
							map.NullBasedArray[i - 1].NullBasedArray[ii - 1].NullBasedArray[1] = 5;
							if(ii == e) break;
							ii += 1;
						}
					if(i == c) break;
					i += 1;
				}
			// Every memory cell starts in state 5, which paints black.
			var f = (100);
			i = 1;
			if(i <= f)
				while (true)
				{
					var g = (100);
					ii = 1;
					if(ii <= g)
						while (true)
						{
							antmemory.NullBasedArray[i - 1].NullBasedArray[ii - 1].NullBasedArray[1] = 5;
							if(ii == g) break;
							ii += 1;
						}
					if(i == f) break;
					i += 1;
				}
			var h = (10);
			i = 1;
			if(i <= h)
				while (true)
				{
					// Positions run from 5 to 495: the body stamp below writes one cell to each
					// side and the steering probes read three cells away, and the border checks
					// in the loop rely on ants staying between 5 and 495.
					x = PABCSystem.PABCSystem.Random(5,495);
					y = PABCSystem.PABCSystem.Random(5,495);
					antx.NullBasedArray[i - 1] = x;
					anty.NullBasedArray[i - 1] = y;
					// Body stamp: the centre gets state 1 and the four orthogonal neighbours get
					// state 2. The stamps inside the frame loop also cover the four diagonal
					// neighbours.
					map.NullBasedArray[antx.NullBasedArray[i - 1] - 1].NullBasedArray[anty.NullBasedArray[i - 1] - 1].NullBasedArray[1] = 1;
					map.NullBasedArray[antx.NullBasedArray[i - 1] + 1 - 1].NullBasedArray[anty.NullBasedArray[i - 1] - 1].NullBasedArray[1] = 2;
					map.NullBasedArray[antx.NullBasedArray[i - 1] - 1 - 1].NullBasedArray[anty.NullBasedArray[i - 1] - 1].NullBasedArray[1] = 2;
					map.NullBasedArray[antx.NullBasedArray[i - 1] - 1].NullBasedArray[anty.NullBasedArray[i - 1] + 1 - 1].NullBasedArray[1] = 2;
					map.NullBasedArray[antx.NullBasedArray[i - 1] - 1].NullBasedArray[anty.NullBasedArray[i - 1] - 1 - 1].NullBasedArray[1] = 2;
					// Lifetime in ticks, from 250 to 1000; steering and moving stop when it
					// reaches 0.
					anttime.NullBasedArray[i - 1] = PABCSystem.PABCSystem.Random(250,1000);
					if(i == h) break;
					i += 1;
				}
			var l = (10);
			i = 1;
			if(i <= l)
				while (true)
				{
					// The friend can be the ant itself. In that case every offset is 0, so the
					// friend checks never change the step.
					antfriend.NullBasedArray[i - 1] = PABCSystem.PABCSystem.Random(1,10);
					if(i == l) break;
					i += 1;
				}
			// Frame loop with no exit; each pass is one tick of the simulation.
			while (true)
			{
				var m = (500);
				i = 1;
				if(i <= m)
					while (true)
					{
						var o = (500);
						ii = 1;
						if(ii <= o)
							while (true)
							{
								// Only cells whose state changed since the last paint are drawn.
								// Pixel (i, ii) is the 1-based cell coordinate.
								if(map.NullBasedArray[i - 1].NullBasedArray[ii - 1].NullBasedArray[1] != map.NullBasedArray[i - 1].NullBasedArray[ii - 1].NullBasedArray[0])
								{
									switch(map.NullBasedArray[i - 1].NullBasedArray[ii - 1].NullBasedArray[1])
									{
										case 1:
											GraphABC.GraphABC.SetPixel(i,ii,Color.Black);
											break;
										
										case 2:
											GraphABC.GraphABC.SetPixel(i,ii,Color.Red);
											break;
										
										case 3:
											GraphABC.GraphABC.SetPixel(i,ii,Color.White);
											break;
										
										case 4:
											GraphABC.GraphABC.SetPixel(i,ii,Color.Green);
											break;
										
										case 5:
											GraphABC.GraphABC.SetPixel(i,ii,Color.Firebrick);
											break;
									}
								}
								map.NullBasedArray[i - 1].NullBasedArray[ii - 1].NullBasedArray[0] = map.NullBasedArray[i - 1].NullBasedArray[ii - 1].NullBasedArray[1];
								if(ii == o) break;
								ii += 1;
							}
						if(i == m) break;
						i += 1;
					}
				var r = (100);
				i = 1;
				if(i <= r)
					while (true)
					{
						var s = (100);
						ii = 1;
						if(ii <= s)
							while (true)
							{
								// Same change-only repaint for the memory grid, placed 620 pixels
								// to the right of the map.
								if(antmemory.NullBasedArray[i - 1].NullBasedArray[ii - 1].NullBasedArray[1] != antmemory.NullBasedArray[i - 1].NullBasedArray[ii - 1].NullBasedArray[0])
								{
									switch(antmemory.NullBasedArray[i - 1].NullBasedArray[ii - 1].NullBasedArray[1])
									{
										case 1:
											GraphABC.GraphABC.SetPixel(i + 620,ii,Color.Green);
											break;
										
										case 2:
											GraphABC.GraphABC.SetPixel(i + 620,ii,Color.Lime);
											break;
										
										case 3:
											GraphABC.GraphABC.SetPixel(i + 620,ii,Color.Red);
											break;
										
										case 4:
											GraphABC.GraphABC.SetPixel(i + 620,ii,Color.White);
											break;
										
										case 5:
											GraphABC.GraphABC.SetPixel(i + 620,ii,Color.Black);
											break;
									}
								}
								antmemory.NullBasedArray[i - 1].NullBasedArray[ii - 1].NullBasedArray[0] = antmemory.NullBasedArray[i - 1].NullBasedArray[ii - 1].NullBasedArray[1];
								if(ii == s) break;
								ii += 1;
							}
						if(i == r) break;
						i += 1;
					}
				var @as = (10);
				i = 1;
				if(i <= @as)
					while (true)
					{
						// An ant with lifetime 0 neither steers nor moves. It is still stamped by
						// the body loop below and can still be revived by its larva.
						if(anttime.NullBasedArray[i - 1] > 0)
						{
							// These guards keep every probe inside the grid. At antx 495 the +3
							// probe reads cell 498 of 500, and at 5 the -3 probe reads cell 2.
							if(antx.NullBasedArray[i - 1] <= 495)
							{
								// Probes two cells away steer the ant towards open ground (state
								// 5): the x-axis probes set x and the y-axis probes set y, and a
								// later check overwrites an earlier one.
								if(map.NullBasedArray[antx.NullBasedArray[i - 1] + 2 - 1].NullBasedArray[anty.NullBasedArray[i - 1] - 1].NullBasedArray[1] == 5)
								{
									x = 1;
								}
							}
							if(antx.NullBasedArray[i - 1] >= 5)
							{
								if(map.NullBasedArray[antx.NullBasedArray[i - 1] - 2 - 1].NullBasedArray[anty.NullBasedArray[i - 1] - 1].NullBasedArray[1] == 5)
								{
									x = -1;
								}
							}
							if(anty.NullBasedArray[i - 1] <= 495)
							{
								if(map.NullBasedArray[antx.NullBasedArray[i - 1] - 1].NullBasedArray[anty.NullBasedArray[i - 1] + 2 - 1].NullBasedArray[1] == 5)
								{
									y = 1;
								}
							}
							if(anty.NullBasedArray[i - 1] >= 5)
							{
								if(map.NullBasedArray[antx.NullBasedArray[i - 1] - 1].NullBasedArray[anty.NullBasedArray[i - 1] - 2 - 1].NullBasedArray[1] == 5)
								{
									y = -1;
								}
							}
							// Every value this code writes into the map is between 1 and 5, so >=
							// 5 matches state 5 only. When open ground lies on all four sides, x
							// falls back to a random step.
							if(map.NullBasedArray[antx.NullBasedArray[i - 1] + 2 - 1].NullBasedArray[anty.NullBasedArray[i - 1] - 1].NullBasedArray[1] >= 5 && map.NullBasedArray[antx.NullBasedArray[i - 1] - 2 - 1].NullBasedArray[anty.NullBasedArray[i - 1] - 1].NullBasedArray[1] >= 5 && map.NullBasedArray[antx.NullBasedArray[i - 1] - 1].NullBasedArray[anty.NullBasedArray[i - 1] + 2 - 1].NullBasedArray[1] >= 5 && map.NullBasedArray[antx.NullBasedArray[i - 1] - 1].NullBasedArray[anty.NullBasedArray[i - 1] - 2 - 1].NullBasedArray[1] >= 5)
							{
								x = PABCSystem.PABCSystem.Random(-1,1);
							}
							// y is reassigned here whatever the probes above chose, and again
							// after the distance-3 probes. Its value going into the friend checks
							// is therefore a random -1, 0 or 1.
							y = PABCSystem.PABCSystem.Random(-1,1);
							if(antx.NullBasedArray[i - 1] <= 495)
							{
								// Same probes three cells out. A hit here replaces the x chosen at
								// distance 2.
								if(map.NullBasedArray[antx.NullBasedArray[i - 1] + 3 - 1].NullBasedArray[anty.NullBasedArray[i - 1] - 1].NullBasedArray[1] == 5)
								{
									x = 1;
								}
							}
							if(antx.NullBasedArray[i - 1] >= 5)
							{
								if(map.NullBasedArray[antx.NullBasedArray[i - 1] - 3 - 1].NullBasedArray[anty.NullBasedArray[i - 1] - 1].NullBasedArray[1] == 5)
								{
									x = -1;
								}
							}
							if(anty.NullBasedArray[i - 1] <= 495)
							{
								if(map.NullBasedArray[antx.NullBasedArray[i - 1] - 1].NullBasedArray[anty.NullBasedArray[i - 1] + 3 - 1].NullBasedArray[1] == 5)
								{
									y = 1;
								}
							}
							if(anty.NullBasedArray[i - 1] >= 5)
							{
								if(map.NullBasedArray[antx.NullBasedArray[i - 1] - 1].NullBasedArray[anty.NullBasedArray[i - 1] - 3 - 1].NullBasedArray[1] == 5)
								{
									y = -1;
								}
							}
							if(map.NullBasedArray[antx.NullBasedArray[i - 1] + 3 - 1].NullBasedArray[anty.NullBasedArray[i - 1] - 1].NullBasedArray[1] >= 5 && map.NullBasedArray[antx.NullBasedArray[i - 1] - 3 - 1].NullBasedArray[anty.NullBasedArray[i - 1] - 1].NullBasedArray[1] >= 5 && map.NullBasedArray[antx.NullBasedArray[i - 1] - 1].NullBasedArray[anty.NullBasedArray[i - 1] + 3 - 1].NullBasedArray[1] >= 5 && map.NullBasedArray[antx.NullBasedArray[i - 1] - 1].NullBasedArray[anty.NullBasedArray[i - 1] - 3 - 1].NullBasedArray[1] >= 5)
							{
								x = PABCSystem.PABCSystem.Random(-1,1);
							}
							y = PABCSystem.PABCSystem.Random(-1,1);
							// Each pair of comparisons holds only when the friend is exactly 30
							// cells away on that axis. For example, with the ant at 100 and the
							// friend at 130, 130 <= 130 and 131 > 130, so x = 1. The tiers at 750
							// and 500 repeat this for distances 60 and 90, and any later hit
							// overwrites an earlier one.
							if(anttime.NullBasedArray[i - 1] <= 1000)
							{
								if(antx.NullBasedArray[i - 1] + 30 <= antx.NullBasedArray[antfriend.NullBasedArray[i - 1] - 1])
								{
									if(antx.NullBasedArray[i - 1] + 31 > antx.NullBasedArray[antfriend.NullBasedArray[i - 1] - 1])
									{
										x = 1;
									}
								}
								if(antx.NullBasedArray[i - 1] - 30 >= antx.NullBasedArray[antfriend.NullBasedArray[i - 1] - 1])
								{
									if(antx.NullBasedArray[i - 1] - 31 < antx.NullBasedArray[antfriend.NullBasedArray[i - 1] - 1])
									{
										x = -1;
									}
								}
								if(anty.NullBasedArray[i - 1] + 30 <= anty.NullBasedArray[antfriend.NullBasedArray[i - 1] - 1])
								{
									if(anty.NullBasedArray[i - 1] + 31 > anty.NullBasedArray[antfriend.NullBasedArray[i - 1] - 1])
									{
										y = 1;
									}
								}
								if(anty.NullBasedArray[i - 1] - 30 >= anty.NullBasedArray[antfriend.NullBasedArray[i - 1] - 1])
								{
									if(anty.NullBasedArray[i - 1] - 31 < anty.NullBasedArray[antfriend.NullBasedArray[i - 1] - 1])
									{
										y = -1;
									}
								}
							}
							if(anttime.NullBasedArray[i - 1] <= 750)
							{
								if(antx.NullBasedArray[i - 1] + 60 <= antx.NullBasedArray[antfriend.NullBasedArray[i - 1] - 1])
								{
									if(antx.NullBasedArray[i - 1] + 61 > antx.NullBasedArray[antfriend.NullBasedArray[i - 1] - 1])
									{
										x = 1;
									}
								}
								if(antx.NullBasedArray[i - 1] - 60 >= antx.NullBasedArray[antfriend.NullBasedArray[i - 1] - 1])
								{
									if(antx.NullBasedArray[i - 1] - 61 < antx.NullBasedArray[antfriend.NullBasedArray[i - 1] - 1])
									{
										x = -1;
									}
								}
								if(anty.NullBasedArray[i - 1] + 60 <= anty.NullBasedArray[antfriend.NullBasedArray[i - 1] - 1])
								{
									if(anty.NullBasedArray[i - 1] + 61 > anty.NullBasedArray[antfriend.NullBasedArray[i - 1] - 1])
									{
										y = 1;
									}
								}
								if(anty.NullBasedArray[i - 1] - 60 >= anty.NullBasedArray[antfriend.NullBasedArray[i - 1] - 1])
								{
									if(anty.NullBasedArray[i - 1] - 61 < anty.NullBasedArray[antfriend.NullBasedArray[i - 1] - 1])
									{
										y = -1;
									}
								}
								// Sets this ant's memory marker to 3 while its lifetime is at most
								// 750.
								antmemory.NullBasedArray[i * 10 - 1].NullBasedArray[i * 10 - 1].NullBasedArray[1] = 3;
							}
							if(anttime.NullBasedArray[i - 1] <= 500)
							{
								if(antx.NullBasedArray[i - 1] + 90 <= antx.NullBasedArray[antfriend.NullBasedArray[i - 1] - 1])
								{
									if(antx.NullBasedArray[i - 1] + 91 > antx.NullBasedArray[antfriend.NullBasedArray[i - 1] - 1])
									{
										x = 1;
									}
								}
								if(antx.NullBasedArray[i - 1] - 90 >= antx.NullBasedArray[antfriend.NullBasedArray[i - 1] - 1])
								{
									if(antx.NullBasedArray[i - 1] - 91 < antx.NullBasedArray[antfriend.NullBasedArray[i - 1] - 1])
									{
										x = -1;
									}
								}
								if(anty.NullBasedArray[i - 1] + 90 <= anty.NullBasedArray[antfriend.NullBasedArray[i - 1] - 1])
								{
									if(anty.NullBasedArray[i - 1] + 91 > anty.NullBasedArray[antfriend.NullBasedArray[i - 1] - 1])
									{
										y = 1;
									}
								}
								if(anty.NullBasedArray[i - 1] - 90 >= anty.NullBasedArray[antfriend.NullBasedArray[i - 1] - 1])
								{
									if(anty.NullBasedArray[i - 1] - 91 < anty.NullBasedArray[antfriend.NullBasedArray[i - 1] - 1])
									{
										y = -1;
									}
								}
								// Sets this ant's memory marker to 4 while its lifetime is at most
								// 500.
								antmemory.NullBasedArray[i * 10 - 1].NullBasedArray[i * 10 - 1].NullBasedArray[1] = 4;
							}
							// The border clamps come after all steering, so they override it. At
							// 5, a step of 0 or -1 becomes +1; at 495, a step of 0 or +1 becomes
							// -1. This keeps both coordinates within 5..495.
							if(antx.NullBasedArray[i - 1] <= 5)
							{
								if(x <= 0)
								{
									x = 1;
								}
							}
							if(anty.NullBasedArray[i - 1] <= 5)
							{
								if(y <= 0)
								{
									y = 1;
								}
							}
							if(antx.NullBasedArray[i - 1] >= 495)
							{
								if(x >= 0)
								{
									x = -1;
								}
							}
							if(anty.NullBasedArray[i - 1] >= 495)
							{
								if(y >= 0)
								{
									y = -1;
								}
							}
							// The ant moves at most one cell per axis per tick, so its old centre
							// lies inside the new 3 by 3 stamp. That old centre turns red, and the
							// ant leaves a trail of state 2 across the open ground the probes look
							// for.
							antx.NullBasedArray[i - 1] = antx.NullBasedArray[i - 1] + x;
							anty.NullBasedArray[i - 1] = anty.NullBasedArray[i - 1] + y;
							var bh = (10);
							ii = 1;
							if(ii <= bh)
								while (true)
								{
									// A meeting is an offset of exactly 10 on both axes, on any of
									// the four diagonals. It sets antfun to 500, the number of
									// ticks the ant is drawn green; a repeated meeting resets the
									// count rather than adding to it.
									if(ii != i)
									{
										if(antx.NullBasedArray[i - 1] + 10 <= antx.NullBasedArray[ii - 1])
										{
											if(antx.NullBasedArray[i - 1] + 11 > antx.NullBasedArray[ii - 1])
											{
												if(anty.NullBasedArray[i - 1] + 10 <= anty.NullBasedArray[ii - 1])
												{
													if(anty.NullBasedArray[i - 1] + 11 > anty.NullBasedArray[ii - 1])
													{
														antfun.NullBasedArray[i - 1] = 500;
													}
												}
											}
										}
										if(antx.NullBasedArray[i - 1] - 10 >= antx.NullBasedArray[ii - 1])
										{
											if(antx.NullBasedArray[i - 1] - 11 < antx.NullBasedArray[ii - 1])
											{
												if(anty.NullBasedArray[i - 1] + 10 <= anty.NullBasedArray[ii - 1])
												{
													if(anty.NullBasedArray[i - 1] + 11 > anty.NullBasedArray[ii - 1])
													{
														antfun.NullBasedArray[i - 1] = 500;
													}
												}
											}
										}
										if(anty.NullBasedArray[i - 1] - 10 >= anty.NullBasedArray[ii - 1])
										{
											if(anty.NullBasedArray[i - 1] - 11 < anty.NullBasedArray[ii - 1])
											{
												if(antx.NullBasedArray[i - 1] + 10 <= antx.NullBasedArray[ii - 1])
												{
													if(antx.NullBasedArray[i - 1] + 11 > antx.NullBasedArray[ii - 1])
													{
														antfun.NullBasedArray[i - 1] = 500;
													}
												}
											}
										}
										if(anty.NullBasedArray[i - 1] - 10 >= anty.NullBasedArray[ii - 1])
										{
											if(anty.NullBasedArray[i - 1] - 11 < anty.NullBasedArray[ii - 1])
											{
												if(antx.NullBasedArray[i - 1] - 10 >= antx.NullBasedArray[ii - 1])
												{
													if(antx.NullBasedArray[i - 1] - 11 < antx.NullBasedArray[ii - 1])
													{
														antfun.NullBasedArray[i - 1] = 500;
													}
												}
											}
										}
										// Runs once for each other ant, setting this ant's memory
										// marker to 2, which paints lime.
										antmemory.NullBasedArray[i * 10 - 1].NullBasedArray[i * 10 - 1].NullBasedArray[1] = 2;
									}
									if(ii == bh) break;
									ii += 1;
								}
						}
						// Lifetime counts down one per tick and never goes below 0.
						if(anttime.NullBasedArray[i - 1] > 0)
						{
							anttime.NullBasedArray[i - 1] = anttime.NullBasedArray[i - 1] - 1;
						}
						// A larva is laid only when none is pending (larvatime 0) and the lifetime
						// has just reached exactly 50. The larva stores the ant's position and a
						// hatch delay from 500 to 1000. Because the countdown steps by one, it
						// always passes 50 unless antfun keeps pushing the lifetime up.
						if(larvatime.NullBasedArray[i - 1] == 0)
						{
							if(anttime.NullBasedArray[i - 1] == 50)
							{
								larvax.NullBasedArray[i - 1] = antx.NullBasedArray[i - 1];
							}
							if(anttime.NullBasedArray[i - 1] == 50)
							{
								larvay.NullBasedArray[i - 1] = anty.NullBasedArray[i - 1];
							}
							if(anttime.NullBasedArray[i - 1] == 50)
							{
								larvatime.NullBasedArray[i - 1] = PABCSystem.PABCSystem.Random(500,1000);
							}
						}
						if(i == @as) break;
						i += 1;
					}
				var br = (10);
				i = 1;
				if(i <= br)
					while (true)
					{
						// While the meeting counter is positive, the ant gets a green centre and
						// eight red neighbours and gains 50 lifetime. The counter then drops by
						// one. For a moving ant the net gain is 49 per tick, so one meeting held
						// for its 500 ticks adds 24500. This loop covers every ant, including
						// those with lifetime 0.
						if(antfun.NullBasedArray[i - 1] >= 1)
						{
							map.NullBasedArray[antx.NullBasedArray[i - 1] - 1].NullBasedArray[anty.NullBasedArray[i - 1] - 1].NullBasedArray[1] = 4;
							map.NullBasedArray[antx.NullBasedArray[i - 1] + 1 - 1].NullBasedArray[anty.NullBasedArray[i - 1] - 1].NullBasedArray[1] = 2;
							map.NullBasedArray[antx.NullBasedArray[i - 1] - 1 - 1].NullBasedArray[anty.NullBasedArray[i - 1] - 1].NullBasedArray[1] = 2;
							map.NullBasedArray[antx.NullBasedArray[i - 1] - 1].NullBasedArray[anty.NullBasedArray[i - 1] + 1 - 1].NullBasedArray[1] = 2;
							map.NullBasedArray[antx.NullBasedArray[i - 1] - 1].NullBasedArray[anty.NullBasedArray[i - 1] - 1 - 1].NullBasedArray[1] = 2;
							map.NullBasedArray[antx.NullBasedArray[i - 1] - 1 - 1].NullBasedArray[anty.NullBasedArray[i - 1] - 1 - 1].NullBasedArray[1] = 2;
							map.NullBasedArray[antx.NullBasedArray[i - 1] + 1 - 1].NullBasedArray[anty.NullBasedArray[i - 1] - 1 - 1].NullBasedArray[1] = 2;
							map.NullBasedArray[antx.NullBasedArray[i - 1] + 1 - 1].NullBasedArray[anty.NullBasedArray[i - 1] + 1 - 1].NullBasedArray[1] = 2;
							map.NullBasedArray[antx.NullBasedArray[i - 1] - 1 - 1].NullBasedArray[anty.NullBasedArray[i - 1] + 1 - 1].NullBasedArray[1] = 2;
							anttime.NullBasedArray[i - 1] = anttime.NullBasedArray[i - 1] + 50;
							antfun.NullBasedArray[i - 1] = antfun.NullBasedArray[i - 1] - 1;
						}
						// Also runs on the tick antfun reaches 0 above. It stamps the plain
						// black-centred body and sets the memory marker to 5, so a stopped ant is
						// repainted in place every frame.
						if(antfun.NullBasedArray[i - 1] == 0)
						{
							map.NullBasedArray[antx.NullBasedArray[i - 1] - 1].NullBasedArray[anty.NullBasedArray[i - 1] - 1].NullBasedArray[1] = 1;
							map.NullBasedArray[antx.NullBasedArray[i - 1] + 1 - 1].NullBasedArray[anty.NullBasedArray[i - 1] - 1].NullBasedArray[1] = 2;
							map.NullBasedArray[antx.NullBasedArray[i - 1] - 1 - 1].NullBasedArray[anty.NullBasedArray[i - 1] - 1].NullBasedArray[1] = 2;
							map.NullBasedArray[antx.NullBasedArray[i - 1] - 1].NullBasedArray[anty.NullBasedArray[i - 1] + 1 - 1].NullBasedArray[1] = 2;
							map.NullBasedArray[antx.NullBasedArray[i - 1] - 1].NullBasedArray[anty.NullBasedArray[i - 1] - 1 - 1].NullBasedArray[1] = 2;
							map.NullBasedArray[antx.NullBasedArray[i - 1] - 1 - 1].NullBasedArray[anty.NullBasedArray[i - 1] - 1 - 1].NullBasedArray[1] = 2;
							map.NullBasedArray[antx.NullBasedArray[i - 1] + 1 - 1].NullBasedArray[anty.NullBasedArray[i - 1] - 1 - 1].NullBasedArray[1] = 2;
							map.NullBasedArray[antx.NullBasedArray[i - 1] + 1 - 1].NullBasedArray[anty.NullBasedArray[i - 1] + 1 - 1].NullBasedArray[1] = 2;
							map.NullBasedArray[antx.NullBasedArray[i - 1] - 1 - 1].NullBasedArray[anty.NullBasedArray[i - 1] + 1 - 1].NullBasedArray[1] = 2;
							antmemory.NullBasedArray[i * 10 - 1].NullBasedArray[i * 10 - 1].NullBasedArray[1] = 5;
						}
						if(i == br) break;
						i += 1;
					}
				var bs = (10);
				i = 1;
				if(i <= bs)
					while (true)
					{
						// While larvatime is 51 or more, the larva cell is kept white and counts
						// down. A delay of 700 gives 650 ticks before the hatch.
						if(larvatime.NullBasedArray[i - 1] >= 51)
						{
							map.NullBasedArray[larvax.NullBasedArray[i - 1] - 1].NullBasedArray[larvay.NullBasedArray[i - 1] - 1].NullBasedArray[1] = 3;
						}
						if(larvatime.NullBasedArray[i - 1] >= 51)
						{
							larvatime.NullBasedArray[i - 1] = larvatime.NullBasedArray[i - 1] - 1;
						}
						// Hatch: the ant's current 3 by 3 body becomes open ground, it gets a
						// lifetime from 250 to 5000 and it moves to the larva cell. Resetting
						// larvatime to 0 lets a new larva be laid later. The next body stamp
						// covers the white larva cell.
						if(larvatime.NullBasedArray[i - 1] == 50)
						{
							map.NullBasedArray[antx.NullBasedArray[i - 1] - 1].NullBasedArray[anty.NullBasedArray[i - 1] - 1].NullBasedArray[1] = 5;
							map.NullBasedArray[antx.NullBasedArray[i - 1] + 1 - 1].NullBasedArray[anty.NullBasedArray[i - 1] - 1].NullBasedArray[1] = 5;
							map.NullBasedArray[antx.NullBasedArray[i - 1] - 1 - 1].NullBasedArray[anty.NullBasedArray[i - 1] - 1].NullBasedArray[1] = 5;
							map.NullBasedArray[antx.NullBasedArray[i - 1] - 1].NullBasedArray[anty.NullBasedArray[i - 1] + 1 - 1].NullBasedArray[1] = 5;
							map.NullBasedArray[antx.NullBasedArray[i - 1] - 1].NullBasedArray[anty.NullBasedArray[i - 1] - 1 - 1].NullBasedArray[1] = 5;
							map.NullBasedArray[antx.NullBasedArray[i - 1] - 1 - 1].NullBasedArray[anty.NullBasedArray[i - 1] - 1 - 1].NullBasedArray[1] = 5;
							map.NullBasedArray[antx.NullBasedArray[i - 1] + 1 - 1].NullBasedArray[anty.NullBasedArray[i - 1] - 1 - 1].NullBasedArray[1] = 5;
							map.NullBasedArray[antx.NullBasedArray[i - 1] + 1 - 1].NullBasedArray[anty.NullBasedArray[i - 1] + 1 - 1].NullBasedArray[1] = 5;
							map.NullBasedArray[antx.NullBasedArray[i - 1] - 1 - 1].NullBasedArray[anty.NullBasedArray[i - 1] + 1 - 1].NullBasedArray[1] = 5;
							anttime.NullBasedArray[i - 1] = PABCSystem.PABCSystem.Random(250,5000);
							antx.NullBasedArray[i - 1] = larvax.NullBasedArray[i - 1];
							anty.NullBasedArray[i - 1] = larvay.NullBasedArray[i - 1];
							larvatime.NullBasedArray[i - 1] = 0;
							gen += 1;
							GraphABC.GraphABC.TextOut(512,1,PABCSystem.PABCSystem.df("generation : ", gen));
						}
						if(i == bs) break;
						i += 1;
					}
				// Prints the frame count divided by 100 as a decimal; for example, t 250 shows
				// 2.5.
				GraphABC.GraphABC.TextOut(512,20,PABCSystem.PABCSystem.df("time : ", t / 100d));
				t += 1;
				var bw = (10);
				i = 1;
				if(i <= bw)
					while (true)
					{
						// One line per ant at y = i*13+30, so ant 1 is at 43 and ant 10 at 160.
						// Each line shows that ant's lifetime divided by 100.
						GraphABC.GraphABC.TextOut(512,i * 10 + i * 3 + 30,PABCSystem.PABCSystem.df(PABCSystem.PABCSystem.df("ant ", i) + " time : ", anttime.NullBasedArray[i - 1] / 100d));
						if(i == bw) break;
						i += 1;
					}
			}
		}
		
		/// <summary>
		/// Set on the first _ModuleInit call, so later calls skip all setup.
		/// </summary>
		public static bool _ModuleInitialized;
		
		public static void _ModuleInit()
		{
			if (!_ModuleInitialized)
			{
				_ModuleInitialized = true;
				// Marks the program as a graphical application and sets the locale entries before
				// any runtime module starts.
				PABCSystem.PABCSystem.IsConsoleApplication = false;
				PABCSystem.PABCSystem.__CONFIG__.Add("locale", "ru");
				PABCSystem.PABCSystem.__CONFIG__.Add("full_locale", "ru-RU");
				// The runtime modules are initialized in this order: the system module first,
				// GraphABC last.
				PABCSystem_implementation______.PABCSystem_implementation______.__InitModule__();
				__RedirectIOMode_implementation______.__RedirectIOMode_implementation______.__InitModule__();
				GraphABCHelper_implementation______.GraphABCHelper_implementation______.__InitModule__();
				GraphABC_implementation______.GraphABC_implementation______.__InitModule__();
			}
		}
		
		/// <summary>
		/// Allocates each array only when it is still null, so an array assigned earlier keeps its
		/// contents. text is reset to empty on every call.
		/// </summary>
		public static void _ChangeInitialValues()
		{
			if (anttime is null) anttime = new AntIntArray();
			if (antx is null) antx = new AntIntArray();
			if (anty is null) anty = new AntIntArray();
			if (larvax is null) larvax = new AntIntArray();
			if (larvay is null) larvay = new AntIntArray();
			if (larvatime is null) larvatime = new AntIntArray();
			if (antfun is null) antfun = new AntLinkArray();
			if (antfriend is null) antfriend = new AntLinkArray();
			if (map is null) map = new MapArray();
			if (antmemory is null) antmemory = new MemoryArray();
			text = "";
		}
	}
}
