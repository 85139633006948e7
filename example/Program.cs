using System;

namespace NetLibrary.Example
{
    class Program
    {

        // Does the COM caller's part: one Utils, one call a path.
        static void Main(string[] args)
        {
            foreach (string fileName in args)
            {
                Console.WriteLine(fileName + ": " + new Utils().GetSatelliteContractVersion(fileName));
            }
        }

    }
}
