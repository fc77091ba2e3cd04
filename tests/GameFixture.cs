// The mod registers into static state once per process: every test shares one started game.
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class GameFixture
{
    public GameFixture() => GameHost.Start(Path.Combine(Path.GetTempPath(), "warfare-tests-" + System.Environment.ProcessId));
}

[CollectionDefinition("Game")]
public sealed class GameCollection : ICollectionFixture<GameFixture> { }
