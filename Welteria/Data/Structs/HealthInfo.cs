/*
 * Value bundle of current and maximum health, the amount changed and a player index.
 */
namespace Welteria.Data.Structs
{
    public struct HealthInfo
    {
        public int Current;
        public int Max;
        public int AmountChanged;
        public int PlayerIndex;

        /// <summary>
        /// Stores the arguments unchanged; nothing clamps Current to Max.
        /// </summary>
        public HealthInfo(int _current, int _max, int _amountChanged, int _playerIndex)
        {
            Current = _current;
            Max = _max;
            AmountChanged = _amountChanged;
            PlayerIndex = _playerIndex;
        }
    }
}
