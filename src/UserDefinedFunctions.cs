/*
 * A SQL Server scalar function reports whether a number is prime by building an Eratosthenes sieve
 * up to one hundred million and reading that number's entry.
 */
using System.Data.SqlTypes;
using Microsoft.SqlServer.Server;

namespace SqlServerPrimeNumber
{
    public class UserDefinedFunctions
    {
        private const int LimitCount = 100000000;
        
        [Microsoft.SqlServer.Server.SqlFunction]
        public static SqlBoolean PrimeNumber(SqlInt64 checkNumber)
        {
            if (checkNumber.IsNull) return SqlBoolean.Null;
            var sieve = new bool[1];
            // The whole sieve, about one hundred million bools, is rebuilt on every non-NULL call.
            theSieveOfEratosthenes(ref sieve);
            // Values beyond int range throw here, and negatives or values above the limit throw at
            // the array lookup.
            var index = checked((int)(long)checkNumber);
            if (index == 0 || index == 1) return false;
            return !sieve[index];
        }

        static void theSieveOfEratosthenes(ref bool[] sieve)
        {
            sieve = new bool[LimitCount + 1];
            
           for (var number = 2; number < LimitCount; number++)
           {
               // True marks a composite, so only primes strike their multiples; for example, 3
               // marks 6, 9 and 12.
               if(sieve[number]) continue;
               
               for (var index = checked(number*2); index <= LimitCount; index = checked(index + number))
               {
                   sieve[index] = true;
               }
           }
        }
    }
}
