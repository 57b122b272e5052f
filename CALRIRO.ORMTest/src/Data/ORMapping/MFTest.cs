namespace CALRIRO.Data.ORMapping
{
    public class MFTest
    {
        /// <summary>
        /// Public parameterless constructor that does no work and sets no state.
        /// </summary>
        public MFTest()
        {
        }
    }
}
