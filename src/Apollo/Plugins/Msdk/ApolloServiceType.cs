/*
 * Integer constants that number nine service categories from 0 to 8; because they are consts,
 * their values are compiled into the code that uses them.
 */
namespace Apollo.Plugins.Msdk
{
    public class ApolloServiceType
    {
        public const int Account = 0;

        public const int Sns = 1;

        public const int Pay = 2;

        public const int Report = 3;

        public const int Tss = 4;

        public const int Notice = 5;

        public const int Lbs = 6;

        public const int QuickLogin = 7;

        public const int Common = 8;
    }
}
