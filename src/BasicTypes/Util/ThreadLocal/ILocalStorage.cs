namespace DotNetAgent.BasicTypes.Util.ThreadLocal
{
    /// <summary>Keeps one value per context.</summary>
    public interface ILocalStorage<T>
    {
        /// <summary>Returns the stored value.</summary>
        T GetData( );

        /// <summary>Stores the value.</summary>
        void SetData( T value );

        /// <summary>Resets the value to its default.</summary>
        void Clear( );
    }
}
