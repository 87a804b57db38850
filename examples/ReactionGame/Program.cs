// Reaction_Game in short: two teams play the moves given as row,column on a 3x3 board; after each
// move the reaction runs until it settles and the board is printed (team:atoms), then the winner.
// A .wav path among the arguments is played with Sound.Play.
using System;
using Reaction_Game;

var game = new Reaction_Game.Reaction(2, 3, 3);
foreach (string arg in args)
{
    if (arg.EndsWith(".wav"))
    {
        Sound.Play(arg);
        continue;
    }
    string[] cell = arg.Split(',');
    byte team = game.Team;
    ushort moves = game.Moves;
    game.Move(byte.Parse(cell[0]), byte.Parse(cell[1]));
    if (game.Moves == moves)
    {
        Console.WriteLine($"team {team}: {arg} refused");
        continue;
    }
    while (game.State % 2 == 1)
        game.Explode();
    Console.WriteLine($"team {team} plays {arg}:");
    for (int row = 0; row < game.Rows; row++)
    {
        for (int column = 0; column < game.Columns; column++)
        {
            Atom atom = game.Matrix[row, column];
            Console.Write(atom.Team == 0 ? "  . " : $" {atom.Team}:{atom.Rank}");
        }
        Console.WriteLine();
    }
    if (game.State == 2)
        Console.WriteLine($"team {game.Team} wins");
}
