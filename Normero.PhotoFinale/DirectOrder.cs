using System.Windows.Forms;
using System;
using Normero.PhotoFinale.Base;
using Normero.PhotoFinale.Utility;
using Normero.POS;

namespace Normero.PhotoFinale {
    /// <summary>
    /// Summary description for DirectOrder.
    /// </summary>
    public class DirectOrder {
        public DirectOrder() {
        }

        /// <summary>
        /// Tests the current direct order connection, as configured in the settings.
        /// </summary>
        /// <returns>The status of the order server.</returns>
        public static ServerStatus TestConnection() {

            // Stays NotRunning if reading settings or contacting the server throws.
            ServerStatus status = ServerStatus.Unavailable;

            try {
                string host = (string)Config.GetValue("Direct Order Host");
                // Unboxing requires the stored values to be a string and an int. A mismatch throws
                // and is reported by the catch below.
                int port = (int)Config.GetValue("Direct Order Port");

                // The ClientAgent host and port are static, so later order calls use what is set
                // here.
                ClientAgent.OrderServerHostName = host;
                ClientAgent.OrderServerHostPort = port;

                // Any status other than Running shows the message. The status is still returned
                // for the caller to act on.
                status = ClientAgent.GetOrderServerStatus();

                if (status != ServerStatus.Ready) {
                    MessageBox.Show("Unable to connect.  Please make sure Photo Finale LAB is running, and that this computer has a working network connection.", "Direct Order");
                }

            } catch (Exception ex) {
                Log.Exception(ex);
                MessageBox.Show("Unable to connect.  Please make sure Photo Finale LAB is running, and that this computer has a working network connection.\r\n\r\nError: " + ex.Message, "Direct Order");
            }

            return status;
        }

        /// <summary>
        /// Tests a proposed direct order connection, not necessarily the one being used.
        /// Mostly used to test before saving.
        /// </summary>
        /// <param name="directEnabled">Whether direct order is enabled</param>
        /// <param name="directHost">the server name</param>
        /// <param name="directPort">the server port</param>
        public static ServerStatus TestConnection(bool directEnabled, string directHost, int directPort) {
            ServerStatus status = ServerStatus.Unavailable;

            try {
                ClientAgent.OrderServerHostName = directHost;
                ClientAgent.OrderServerHostPort = directPort;

                status = ClientAgent.GetOrderServerStatus();

                if (status != ServerStatus.Ready) {
                    MessageBox.Show("Unable to connect.  Please make sure Photo Finale LAB is running, and that this computer has a working network connection.", "Direct Order");
                }

            } catch (Exception ex) {
                // The exception text is appended to the message so the user sees the cause.
                Log.Exception(ex);
                MessageBox.Show("Unable to connect.  Please make sure Photo Finale LAB is running, and that this computer has a working network connection.\r\n\r\nError: " + ex.Message, "Direct Order");
            }

            return status;
        }
    }
}
