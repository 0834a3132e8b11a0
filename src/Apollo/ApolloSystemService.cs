/*
 * Exposes one shared instance whose four queries each forward their argument, if any, to the
 * matching method on Tx.Instance and return its result unchanged.
 */
using Apollo;

namespace Apollo
{
    public class ApolloSystemService : IApolloServiceBase, IApolloSystemService
    {
        /// <summary>
        /// The private constructor keeps Instance the only object of this class.
        /// </summary>
        private ApolloSystemService()
        {

        }

        public static readonly ApolloSystemService Instance = new ApolloSystemService();

        public bool IsDeviceRooted()
        {
            return Tx.Instance.IsDeviceRooted();
        }

        public int CheckPermission(SystemPermission permission)
        {
            return Tx.Instance.CheckPermission(permission);
        }

        public string GetUUID()
        {
            return Tx.Instance.GetUUID();
        }

        public string GetIDFA()
        {
            return Tx.Instance.GetIDFA();
        }
	}
}
