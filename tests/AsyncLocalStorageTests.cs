/*
 * Checks that AsyncLocalStorage values reach tasks started afterwards but not back to the caller,
 * and that Clear restores the type default.
 */
using System.Threading.Tasks;
using DotNetAgent.Util.StorageContext;
using Xunit;

public class AsyncLocalStorageTests
{
    [Fact]
    public async Task ValueFlowsIntoTasksButNotBack( )
    {
        var storage = new AsyncLocalStorage<string>( );
        Assert.Null( storage.GetData( ) );
        storage.SetData( "a" );
        Assert.Equal( "a", await Task.Run( ( ) => storage.GetData( ) ) );
        // Sets b inside a task; the caller's value must still be a afterwards.
        await Task.Run( ( ) => storage.SetData( "b" ) );
        Assert.Equal( "a", storage.GetData( ) );
    }

    [Fact]
    public void ClearResetsToDefault( )
    {
        var storage = new AsyncLocalStorage<int>( );
        storage.SetData( 5 );
        storage.Clear( );
        Assert.Equal( 0, storage.GetData( ) );
    }
}
