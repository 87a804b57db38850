/*
 * Runs a turn-based chain-reaction game on a grid of Atom cells. Move places an atom, then the
 * caller calls Explode while State is odd, and each call computes one generation into a fresh
 * grid. State 0 awaits a move, 1 resolves a move, 3 keeps resolving after a win, and 2 is final.
 */
using System;

namespace Reaction_Game
{
	public class Reaction
	{
		/// <summary>
		/// team is the team to move, or the winner once state reaches 3.
		/// </summary>
		private byte teams, rows, columns,
			state, team;
		private ushort moves;
		private Atom[,] matrix, next;

		public Reaction
			 (byte new_teams,
			 byte new_rows,
			 byte new_columns)
		{
			// A minimum of 3 keeps the corner loops' step (rows - 1 or columns - 1) at 2 or more,
			// so those loops visit exactly the two ends.
			if (new_teams < 2 ||
				new_rows < 3 ||
				new_columns < 3)
				throw new Exception();

			teams = new_teams;
			rows = new_rows;
			columns = new_columns;
			state = 0;
			team = 1;
			moves = 0;

			matrix = new Atom[rows, columns];
			for (byte i = 0; i < rows; i++)
			{
				for (byte j = 0; j < columns; j++)
					matrix[i, j] = new Atom();
			}
		}

		public void Move(byte row, byte column)
		{
			// Out-of-range cells, moves while reactions are pending, and cells held by another
			// team are ignored without error.
			if (row < rows && column < columns)
				if (state == 0)
					if (matrix[row, column].Team == 0 || matrix[row, column].Team == team)
					{
						matrix[row, column].Team = team;
						matrix[row, column].Rank++;
						state = 1;
						moves++;
					}
		}

		public void Explode()
		{
			if (state % 2 == 1)
			{
				bool explode = false;
				byte winner = 0;

				// Explosions write into this fresh grid and read only the old one, so a cascade
				// advances one ring per call instead of all at once.
				next = new Atom[rows, columns];
				for (byte i = 0; i < rows; i++)
				{
					for (byte j = 0; j < columns; j++)
						next[i, j] = new Atom();
				}

				// The critical rank equals the number of in-grid neighbours: 2 for corners, 3 for
				// edges, 4 for interior cells. Cells below it are copied unchanged.
				for (int i = 0; i <= rows - 1; i = i + rows - 1)
				{
					for (int j = 0; j <= columns - 1; j = j + columns - 1)
						if (matrix[i, j].Rank < 2)
						{
							next[i, j].Team = matrix[i, j].Team;
							next[i, j].Rank = matrix[i, j].Rank;
						}
						else
							explode = true;
				}

				for (int i = 0; i <= rows - 1; i = i + rows - 1)
				{
					for (int j = 1; j < columns - 1; j++)
						if (matrix[i, j].Rank < 3)
						{
							next[i, j].Team = matrix[i, j].Team;
							next[i, j].Rank = matrix[i, j].Rank;
						}
						else
							explode = true;
				}

				for (int i = 1; i < rows - 1; i++)
				{
					for (int j = 0; j <= columns - 1; j = j + columns - 1)
						if (matrix[i, j].Rank < 3)
						{
							next[i, j].Team = matrix[i, j].Team;
							next[i, j].Rank = matrix[i, j].Rank;
						}
						else
							explode = true;
				}

				for (int i = 1; i < rows - 1; i++)
				{
					for (int j = 1; j < columns - 1; j++)
						if (matrix[i, j].Rank < 4)
						{
							next[i, j].Team = matrix[i, j].Team;
							next[i, j].Rank = matrix[i, j].Rank;
						}
						else
							explode = true;
				}

				// With no explosion, state drops from 1 to 0 (turn over) or from 3 to 2 (game
				// over).
				if (explode)
				{
					// The surplus over the critical rank stays in the cell with its team. At
					// exactly critical, the cell keeps only what neighbours send in. For example,
					// a corner at rank 3 keeps 1 atom and gives one to each of its two neighbours.
					for (int i = 0; i <= rows - 1; i = i + rows - 1)
					{
						for (int j = 0; j <= columns - 1; j = j + columns - 1)
							if (matrix[i, j].Rank > 1)
							{
								if (matrix[i, j].Rank != 2)
									next[i, j].Team = matrix[i, j].Team;
								next[i, j].Rank += (byte)(matrix[i, j].Rank - 2);
								Capture(i, j, matrix[i, j].Team);
							}
					}

					for (int i = 0; i <= rows - 1; i = i + rows - 1)
					{
						for (int j = 1; j < columns - 1; j++)
							if (matrix[i, j].Rank > 2)
							{
								if (matrix[i, j].Rank != 3)
									next[i, j].Team = matrix[i, j].Team;
								next[i, j].Rank += (byte)(matrix[i, j].Rank - 3);
								Capture(i, j, matrix[i, j].Team);
							}
					}

					for (int i = 1; i < rows - 1; i++)
					{
						for (int j = 0; j <= columns - 1; j = j + columns - 1)
							if (matrix[i, j].Rank > 2)
							{
								if (matrix[i, j].Rank != 3)
									next[i, j].Team = matrix[i, j].Team;
								next[i, j].Rank += (byte)(matrix[i, j].Rank - 3);
								Capture(i, j, matrix[i, j].Team);
							}
					}

					for (int i = 1; i < rows - 1; i++)
					{
						for (int j = 1; j < columns - 1; j++)
							if (matrix[i, j].Rank > 3)
							{
								if (matrix[i, j].Rank != 4)
									next[i, j].Team = matrix[i, j].Team;
								next[i, j].Rank += (byte)(matrix[i, j].Rank - 4);
								Capture(i, j, matrix[i, j].Team);
							}
					}
				}
				else
					state--;

				// Runs only in states 0 and 1: if every owned cell belongs to one team, that team
				// wins. The first move is excluded because its lone mover would otherwise win at
				// once.
				if (state / 2 == 0)
				{
					for (int i = 0; i < rows; i++)
					{
						for (int j = 0; j < columns; j++)
							if (winner == 0)
								winner = next[i, j].Team;
							else if (next[i, j].Team != 0 && next[i, j].Team != winner)
							{
								winner = 0;
								// Setting both indices to their last values lets the loop
								// increments end both loops.
								i = rows - 1;
								j = columns - 1;
							}
					}

					if (winner != 0 && moves != 1)
					{
						state = 3;
						team = winner;
					}
				}

				// No explosion happened, so next equals matrix here. The scan skips teams with no
				// empty or own cell, wrapping from teams back to 1.
				if (state == 0)
				{
					if (++team > teams)
						team = 1;

					bool exists = false;
					int n, m;
					do
					{
						n = 0;
						for (; n < rows; n++)
						{
							m = 0;
							for (; m < columns; m++)
								if (matrix[n, m].Team == 0 || matrix[n, m].Team == team)
								{
									exists = true;
									n = rows - 1;
									m = columns - 1;
								}
						}

						if (!exists)
							if (++team > teams)
								team = 1;
					}
					while (!exists);
				}

				// Each call replaces the grid, so an array obtained earlier from Matrix stops
				// reflecting later generations.
				matrix = next;
			}
		}

		/// <summary>
		/// Adds one atom of new_team to each of the four neighbours and takes them over. Off-grid
		/// neighbours raise IndexOutOfRangeException, which the catches skip, so a corner feeds two
		/// cells.
		/// </summary>
		private void Capture
			 (int row,
			 int column,
			 byte new_team)
		{
			try
			{
				next[row - 1, column].Team = new_team;
				next[row - 1, column].Rank++;
			}
			catch (Exception) { }
			try
			{
				next[row, column + 1].Team = new_team;
				next[row, column + 1].Rank++;
			}
			catch (Exception) { }
			try
			{
				next[row + 1, column].Team = new_team;
				next[row + 1, column].Rank++;
			}
			catch (Exception) { }
			try
			{
				next[row, column - 1].Team = new_team;
				next[row, column - 1].Rank++;
			}
			catch (Exception) { }
		}

		public byte Teams
		{
			get
			{
				return teams;
			}
		}

		public byte Rows
		{
			get
			{
				return rows;
			}
		}

		public byte Columns
		{
			get
			{
				return columns;
			}
		}

		public byte State
		{
			get
			{
				return state;
			}
		}

		public byte Team
		{
			get
			{
				return team;
			}
		}

		public ushort Moves
		{
			get
			{
				return moves;
			}
		}

		public Atom[,] Matrix
		{
			get
			{
				return matrix;
			}
		}
	}
}
