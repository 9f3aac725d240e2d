/*
 * Sends the first command-line argument with HTTPSend and prints the returned text.
 */
namespace calbeza
{
	class Program
	{
		static void Main(string[] args)
		{
			System.Console.WriteLine(new CBSMS_Http().HTTPSend(args[0]));
		}
	}
}
