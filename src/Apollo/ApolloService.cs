/*
 * Declares service base and manager types whose only members are a constructor and a finalizer.
 */
namespace Apollo {
	internal class ApolloServiceBase : ApolloObject
	{
		protected ApolloServiceBase()
		{
		}

		~ApolloServiceBase()
		{
		}
	}

	internal class ApolloServiceManager
	{
		public ApolloServiceManager()
		{
		}
	}
}
