/*
 * Tests the Reaction_Game board logic on a 3×3 board and checks that Sound can play a wave file.
 * Play makes moves for the teams in turn. After each move it calls Explode repeatedly while State
 * is odd, so every chain of bursts finishes before the next move. The tests read cell owners and
 * ranks through Cell, and check turn order, refused moves and winners through Moves, Team and
 * State.
 */
using System.IO;
using Reaction_Game;
using Xunit;

namespace Reaction.Tests
{
    public class ReactionGameTests
    {
        /// <summary>
        /// Moves are "row,column" pairs separated by spaces, played by the teams in turn.
        /// </summary>
        static Reaction_Game.Reaction Play(byte teams, string moves)
        {
            var game = new Reaction_Game.Reaction(teams, 3, 3);
            foreach (string move in moves.Split(' '))
            {
                game.Move(byte.Parse(move.Split(',')[0]), byte.Parse(move.Split(',')[1]));
                while (game.State % 2 == 1)
                    game.Explode();
            }
            return game;
        }

        static (byte, byte) Cell(Reaction_Game.Reaction game, int row, int column) { return (game.Matrix[row, column].Team, game.Matrix[row, column].Rank); }

        [Fact]
        public void CellsBurstPastTheirCapacityAndCaptureTheirNeighbours()
        {
            // A centre cell holding 3 pieces and an edge cell holding 2 do not burst.
            var held = Play(2, "1,1 0,0 1,1 2,2 1,1 2,2 0,1 2,0 0,1");
            Assert.Equal(((byte)1, (byte)3), Cell(held, 1, 1));
            Assert.Equal(((byte)1, (byte)2), Cell(held, 0, 1));
            Assert.Equal(((byte)2, (byte)1), Cell(held, 0, 0));

            // Team 2's second piece on corner (0,0) bursts it. The corner is emptied, team 1's
            // cell (0,1) becomes team 2's with rank 2, and (1,0) gets team 2 rank 1.
            var corner = Play(2, "0,1 0,0 2,2 0,0");
            Assert.Equal(((byte)0, (byte)0), Cell(corner, 0, 0));
            Assert.Equal(((byte)2, (byte)2), Cell(corner, 0, 1));
            Assert.Equal(((byte)2, (byte)1), Cell(corner, 1, 0));

            // Team 1's fourth piece on the centre bursts it, leaving it empty and putting one team
            // 1 piece on each orthogonal neighbour.
            var centre = Play(2, "1,1 0,0 1,1 2,2 1,1 2,0 1,1");
            Assert.Equal(((byte)0, (byte)0), Cell(centre, 1, 1));
            Assert.Equal(((byte)1, (byte)1), Cell(centre, 0, 1));
            Assert.Equal(((byte)1, (byte)1), Cell(centre, 2, 1));
        }

        [Fact]
        public void AMoveIsTakenOnlyOnAnEmptyOrOwnCellBetweenReactions()
        {
            // Team 2 may not play on team 1's cell (0,0), so Moves stays 1 and it is still team
            // 2's turn.
            var game = Play(2, "0,0");
            game.Move(0, 0);
            Assert.Equal((1, (byte)2), (game.Moves, game.Team));
            // These moves bypass Play, so Explode is not called after (1,1). The move on (2,2) is
            // then ignored: Moves stays 2 and the cell stays empty.
            game.Move(1, 1);
            game.Move(2, 2);
            Assert.Equal(2, game.Moves);
            Assert.Equal(((byte)0, (byte)0), Cell(game, 2, 2));
        }

        [Fact]
        public void TheTurnPassesAndSkipsATeamWithNoCellLeft()
        {
            // After one move the turn passes to team 2.
            Assert.Equal(2, Play(2, "0,0").Team);
            var game = Play(3, "2,0 0,1 2,1 1,0 0,0 2,1 0,2 1,1 2,2 2,0 2,2");
            // The test expects State 0 and team 1 to move next, with a team that has no cell left
            // skipped.
            Assert.Equal((0, (byte)1), (game.State, game.Team));
        }

        [Fact]
        public void TheFirstMoveWinsNothingAndTheLastTeamWithCellsWins()
        {
            // After the first move team 2 owns no cell, yet State stays 0, so nobody has won yet.
            Assert.Equal(0, Play(2, "0,0").State);
            // The corner burst takes team 2's only cell at (0,1), leaving team 1 as the winner
            // with State 2.
            var game = Play(2, "0,0 0,1 0,0");
            Assert.Equal((2, (byte)1), (game.State, game.Team));
        }

        [Fact]
        public void SoundPlaysAWaveFile()
        {
            // Passes as long as playing the beep file from the test output's Resources/raw folder
            // does not throw.
            Sound.Play(Path.Combine(System.AppContext.BaseDirectory, "Resources", "raw", "beep4.wav"));
        }
    }
}
