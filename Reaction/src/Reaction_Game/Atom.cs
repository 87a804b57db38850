/*
 * One board cell's owning team and rank, both starting at 0; Reaction treats team 0 as unowned.
 */
namespace Reaction_Game
{
	public class Atom
	{
		private byte team, rank;

		public Atom()
		{
			team = rank = 0;
		}

		public byte Team
		{
			get
			{
				return team;
			}

			set
			{
				team = value;
			}
		}

		public byte Rank
		{
			get
			{
				return rank;
			}

			set
			{
				rank = value;
			}
		}
	}
}
