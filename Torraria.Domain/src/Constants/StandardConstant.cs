namespace Torraria.Domain.Constants
{
    /// <summary>
    /// Index constants shared by the validators.
    /// </summary>
    public static class StandardConstant
    {
        public const int FirstItemIndex = 0;

        //! Subtracted from a length to get the last index
        public const int OneItemSubtraction = 1;
    }
}
