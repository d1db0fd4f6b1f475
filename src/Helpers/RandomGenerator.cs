using System;

namespace Obsalin
{
    public class RandomGenerator
    {
        static readonly Random Random = new Random();

        /// <summary>A whole number from min to max, both included; min when max is below it.</summary>
        public int RandomNumber(int min, int max)
        {
            lock (Random)
                return max <= min ? min : Random.Next(min, max + 1);
        }
    }
}
