/*
 * Stores each argument, prints what a task reads back, then prints the value after Clear.
 */
#:project src/DotNetAgent.csproj
using DotNetAgent.Util.StorageContext;

var storage = new AsyncLocalStorage<string>( );
foreach ( var value in args )
{
    storage.SetData( value );
    Console.WriteLine( "in task: " + await Task.Run( ( ) => storage.GetData( ) ) );
}
storage.Clear( );
Console.WriteLine( "after Clear: " + ( storage.GetData( ) ?? "null" ) );
