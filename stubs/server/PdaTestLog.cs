/*
 * Stand-in for the factory test-log service (WincePda_EN.pda_test_self.pda_test_log).
 */
using System;

namespace StandInServer
{
    public static class PdaTestLog
    {
        const string Ns = "http://dorvator.org/";

        /// <summary>The server's current time, for the device clock.</summary>
        [SoapAction(Ns + "getSysTime")]
        public static object getSysTime(Args a)
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
