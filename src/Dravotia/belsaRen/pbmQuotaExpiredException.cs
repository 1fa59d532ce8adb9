/*
 * Exception type whose message is the error type string it is given.
 */
using System;

namespace DravoTia.belsaRen
{
    public class pbmQuotaExpiredException : Exception
    {
        public pbmQuotaExpiredException(string errorType) : base(errorType)
        {
        }
    }
}
