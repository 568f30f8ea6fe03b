using System.Collections.Generic;

namespace MyClass
{
    /// <summary>
    /// The whole numbers from first to last; DataDecrease takes one out. What is left tells which
    /// numbers (span indexes) were never taken.
    /// </summary>
    public class CDataContainer
    {
        public CDataContainer(int first, int last)
        {
            Data = new List<int>();
            for (int i = first; i <= last; i++)
            {
                Data.Add(i);
            }
        }

        /// <summary>The numbers still held, in ascending order.</summary>
        public List<int> Data { get; private set; }
        /// <summary>How many numbers are still held.</summary>
        public int Content { get { return Data.Count; } }

        /// <summary>Takes the number out; a number not held is ignored.</summary>
        public void DataDecrease(int value)
        {
            Data.Remove(value);
        }
    }
}
