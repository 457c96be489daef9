using System;

namespace MimeZo.SecurityProvider.Interfaces
{
    /// <summary>
    /// Random number contract. Overloads follow the shape of System.Random, so callers can switch
    /// between the two without changing call sites.
    /// </summary>
    public interface ISecureRandomNumberGenerator
    {
        /// <summary>
        /// Next Double
        /// </summary>
        /// <returns>A double value</returns>
        double NextDouble();

        /// <summary>
        /// Next Int.
        /// </summary>
        /// <returns>A integer value</returns>
        int Next();

        /// <summary>
        /// Next Int, for the specified MaxValue - Int
        /// </summary>
        /// <returns>A Int value</returns>
        int Next(int MaxValue);

        /// <summary>
        /// Two bounds in the order MinValue then MaxValue. Swapping them at a call site compiles
        /// silently, since both are int.
        /// </summary>
        int Next(int MinValue, int MaxValue);
    }
}
