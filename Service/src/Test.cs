/*
 * Hosts a WCF service whose two operations print their arguments to the console in color. Main
 * opens the host, prints its first base address, and serves until Enter is pressed; leaving the
 * using block then disposes the host.
 */
using System;
using System.ServiceModel;

namespace Service {

	public class Test: ITest {
		public string Echo(String topic, String text) {
			Console.ForegroundColor = ConsoleColor.Yellow;
			Console.WriteLine("Echo: topic={0}, text={1}", topic, text);
			Console.ResetColor();
			// The reply is the server's local time, a comma, then the text.
			return String.Format("{0}, {1}", DateTime.Now, text);
		}

		public void Event(String topic, String text) {
			Console.ForegroundColor = ConsoleColor.Magenta;
			Console.WriteLine("Event: Topic={0}, Text={1}", topic, text);
			Console.ResetColor();
		}

		public static void Main() {
			using (ServiceHost serviceHost = new ServiceHost(typeof(Test))) {
				// Open the ServiceHost to start listening for messages.
				serviceHost.Open();

				// Reading index 0 requires at least one base address.
				Console.WriteLine("The service is ready at {0}", serviceHost.BaseAddresses[0].ToString());
				Console.WriteLine("Press <ENTER> to terminate service.");
				Console.WriteLine();
				Console.ReadLine();
			}
		}
	}

	[ServiceContract(Namespace = "urn:jdoe/routing/test")]
	public interface ITest {
		[OperationContract]
		string Echo(String topic, String text);
		/// <summary>
		/// One-way, so callers get no reply and do not wait for the operation to finish.
		/// </summary>
		[OperationContract(IsOneWay = true)]
		void Event(String topic, String text);
	}

}
