// The host's part, what Unity does in the game: makes GameMain, starts it once and updates it every frame.
using System.Threading;

GameMain game = new GameMain();
game.port = int.Parse(args[0]);
game.Start();
while (true)
{
    game.Update();
    Thread.Sleep(16);
}
