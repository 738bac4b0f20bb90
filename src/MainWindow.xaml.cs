/*
 * Code-behind for a WPF window that finds devices on the local network by UDP broadcast, sends a
 * chosen device a new IPv4 address, and edits the per-button, per-LED and per-fader settings held
 * in the ARVIGO members. Discovery works in stages. When more than one IPv4 address is up, the
 * user first picks a local address (SelectedNic). Search then broadcasts a query, and a
 * self-rearming receive callback adds each reply to ListFendezoDevices on the dispatcher thread.
 * Picking an entry sets ConnectToArvigoIp and enables the actions that read that entry. The fields
 * udpClient, UdpReceiverIsRunning, HasMultiNic, SelectedNic and NicList are shared across these
 * handlers. The text-box handlers accept only strings containing "jsonrpc"; otherwise they restore
 * the stored ARVIGO value.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Windows.Input;
using System;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Runtime.Remoting.Channels;
using System.Windows.Threading;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Security.AccessControl;
using System.Runtime.ConstrainedExecution;

namespace SelvoLia
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Builds one broadcast packet that carries the selected device's MAC and the typed
        /// address, sends it, then keeps the buttons locked for seven seconds. Any failure along
        /// the way, including having no list entry selected, ends in the single catch below.
        /// </summary>
        private async void Btn_SetArvigoIP_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // IPAddress.Parse also accepts shorthand such as "10.1", which it reads as
                // 10.0.0.1. The four-part split check rejects that shorthand, and also any IPv6
                // text, so only dotted-quad input gets past here.
                ArvigoIpAddress = IPAddress.Parse(TxtBx_IpAddArvigo.Text);
                if (TxtBx_IpAddArvigo.Text.Split('.').Length != 4)
                    throw new FormatException();
                // These buttons are disabled before the packet is built, so a later exception (for
                // example a null SelectedItem just below) leaves them disabled, because the catch
                // does not re-enable them. Btn_SetDspIP is not re-enabled after the wait either.
                Btn_SetDspIP.IsEnabled = false;
                Btn_GetDspIp.IsEnabled = false;
                Btn_SetArvigoIP.IsEnabled = false;
                Btn_Connect.IsEnabled = false;
                ArvigoFirmwareCorrect = false;

                byte[] SetIpHeader = new byte[] { 0x00, 0x00, 0x00, 0xFC, 0x49, 0x50, 0x2D, 0x53, 0x45, 0x54, 0x55, 0x50, 0x00, 0x00 };
                // Entries have the form "IP MAC", as written by UdpReceiveCallback. With no
                // selection, SelectedItem is null and the ToString call throws into the catch.
                string SelectedArvigoIpMac = ListBx_FoundDevices.SelectedItem.ToString();
                string SelectedMac = SelectedArvigoIpMac.Substring(SelectedArvigoIpMac.Length - 17);
                // Each pair is converted as base 16, so "1A" becomes 26; a pair that is not valid
                // hex throws into the catch.
                byte[] MacArray = SelectedMac.Split(':').Select(x => Convert.ToByte(x, 16)).ToArray();
                byte[] MacBytes = MacArray.Take(6).ToArray();
                byte[] IpAddressDez = ArvigoIpAddress.GetAddressBytes();

                // The resulting layout is the 14-byte fixed header, then the 6 MAC bytes, then the
                // 4 address bytes, for 24 bytes in all.
                byte[] ConcatSetIpArray = SetIpHeader.Concat(MacBytes).Concat(IpAddressDez).ToArray();

                // The packet goes to the limited broadcast address, so the target device is picked
                // out only by the MAC inside the payload, not by its current IP.
                udpClient.Send(ConcatSetIpArray, ConcatSetIpArray.Length, "255.255.255.255", PORT);
                // Awaiting the delay frees the UI thread while the buttons stay disabled for the
                // full 7000 ms; after that, execution resumes on the UI thread.
                await Task.Delay(7000);

                Btn_GetDspIp.IsEnabled = true;
                Btn_SetArvigoIP.IsEnabled = true;
                Btn_Connect.IsEnabled = true;
                SendingDspIp = false;

                // Clearing the list drops the selection, which the SelectionChanged handler
                // ignores because SelectedItem is then null. A new search is needed to see the
                // device under its new address.
                ListFendezoDevices.Clear();

            }
            catch (Exception)
            {
                // The typed text is put in front of the message, so an empty box gives a message
                // that starts with a space.
                MessageBox.Show(TxtBx_IpAddArvigo.Text + " Select a FENDEZO Device and check the entered IP Address.");
            }
        }

        /// <summary>
        /// Sends the 4-byte search query and makes sure exactly one receive loop is listening on
        /// the current client. Replies arrive through UdpReceiveCallback, not in this method.
        /// </summary>
        private void Btn_Search_Click(object sender, RoutedEventArgs e)
        {
            // Earlier results are dropped, so the list shows only replies to this search.
            ListFendezoDevices.Clear();
            // With several local addresses, the client is rebuilt on every search, bound to
            // SelectedNic with an OS-chosen port (port 0). SelectedNic is set by
            // CBox_NIC_SelectionChanged, and Btn_Search stays disabled until then (see
            // EnableNicTool).
            if (HasMultiNic == true)
            {
                // Closing the old client makes its pending BeginReceive complete with an exception
                // in UdpReceiveCallback. There, the client comparison keeps that failure from
                // touching the flag that belongs to the new client.
                udpClient.Close();
                udpClient = new UdpClient(new IPEndPoint(SelectedNic, 0));
                // The new client has no receive pending yet, so the flag is cleared to let the
                // check below start one.
                UdpReceiverIsRunning = false;
            }

            byte[] SearchBytes = new byte[] { 0x00, 0x00, 0x00, 0xF6 };
            udpClient.Send(SearchBytes, SearchBytes.Length, "255.255.255.255", PORT);

            // The callback rearms itself after every datagram, so starting a second BeginReceive
            // on the same client would create a second parallel receive chain.
            if (UdpReceiverIsRunning == false)
            {
                UdpReceiverIsRunning = true;
                udpClient.BeginReceive(new AsyncCallback(UdpReceiveCallback), udpClient);
            }
        }

        //Each ARVIGO answers a search with 00 00 00 F7, 20 bytes, then its MAC in bytes 24 to 29
        private void UdpReceiveCallback(IAsyncResult AR)
        {
            // AsyncState holds the client the receive was started on. After a multi-address search
            // this can be an older client than the current udpClient field.
            UdpClient receivingClient = (UdpClient)AR.AsyncState;
            try
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                // EndReceive fills from with the sender's address; on a closed client it throws
                // and control goes to the catch.
                byte[] answer = receivingClient.EndReceive(AR, ref from);
                // Only replies of exactly 30 bytes with this 4-byte prefix are listed. Any other
                // datagram is skipped, but the loop still rearms below.
                if (answer.Length == 30 && answer[0] == 0x00 && answer[1] == 0x00 && answer[2] == 0x00 && answer[3] == 0xF7)
                {
                    string FoundDevice = from.Address + " " + BitConverter.ToString(answer, 24, 6).Replace('-', ':');
                    // This callback runs off the UI thread, so the add is queued onto the window's
                    // dispatcher, where the other handlers also change ListFendezoDevices.
                    this.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // A device that answers more than once, or several queued adds of the same
                        // reply, shows up once, because entries are compared as whole strings.
                        if (!ListFendezoDevices.Contains(FoundDevice))
                            ListFendezoDevices.Add(FoundDevice);
                    }));
                }
                // Rearming after each datagram keeps listening until the client is closed or
                // receiving fails.
                receivingClient.BeginReceive(new AsyncCallback(UdpReceiveCallback), receivingClient);
            }
            catch (Exception)
            {
                //receiving stops; the next search starts it again on the client in use then
                if (receivingClient == udpClient)
                    UdpReceiverIsRunning = false;
            }
        }

        /// <summary>
        /// Takes the IP part of the chosen "IP MAC" entry as the connect target and enables the
        /// actions that need a selected device. A null selection, which happens when the list is
        /// cleared, changes nothing.
        /// </summary>
        private void ListBx_FoundDevices_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (ListBx_FoundDevices.SelectedItem != null)
            {
                string SelectedArvigoIpMac = ListBx_FoundDevices.SelectedItem.ToString();
                ConnectToArvigoIp = SelectedArvigoIpMac.Substring(0, SelectedArvigoIpMac.IndexOf(' '));
                Btn_Connect.IsEnabled = true;
                Btn_SetArvigoIP.IsEnabled = true;
                Btn_GetDspIp.IsEnabled = true;
            }
        }

        /// <summary>
        /// Sets SendingDspIp before calling StartTcpConnectionXpico. Btn_SetArvigoIP_Click sets the
        /// flag back to false.
        /// </summary>
        private void Btn_SetDspIP_Click(object sender, RoutedEventArgs e)
        {
            SendingDspIp = true;
            StartTcpConnectionXpico();

        }

        /// <summary>
        /// Clears the DSP address box, then calls SetTimer before StartTcpConnectionXpico. Unlike
        /// the set handler, it leaves SendingDspIp as it is.
        /// </summary>
        private void Btn_GetDspIp_Click(object sender, RoutedEventArgs e)
        {
            TxtBx_IpAddDsp.Text = "";
            SetTimer();
            StartTcpConnectionXpico();
        }

        /// <summary>
        /// Rebuilds NicList each time the drop-down opens, so addresses that came up or went away
        /// since start-up are reflected. The filter is the same as in InitFindNic.
        /// </summary>
        private void CBox_NIC_DropDownOpened(object sender, EventArgs e)
        {
            string IPAddressResult = "";
            NicList.Clear();
            NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();

            foreach (NetworkInterface n in interfaces)
            {
                if (n.OperationalStatus == OperationalStatus.Up)
                {
                    foreach (var address in n.GetIPProperties().UnicastAddresses)
                    {
                        // Only IPv4, non-loopback unicast addresses of interfaces that are up are
                        // kept. An adapter with two IPv4 addresses therefore adds two entries.
                        if (address.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork && !IPAddress.IsLoopback(address.Address))
                        {
                            IPAddressResult = address.Address.ToString();
                            NicList.Add(IPAddressResult);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Maps the chosen combo entry back to an address by index. This relies on the combo items
        /// being in NicList order.
        /// </summary>
        private void CBox_NIC_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (CBox_NIC.SelectedItem != null)
            {
                SelectedNic = IPAddress.Parse(NicList.ElementAt(CBox_NIC.SelectedIndex));
                Btn_Search.IsEnabled = true;
                // A device entry found through a different address is deselected and Connect is
                // disabled, so the next action must follow a new search.
                ListBx_FoundDevices.UnselectAll();
                Btn_Connect.IsEnabled = false;
            }
            else
            {
                // This branch runs when the combo loses its selection, for example when NicList is
                // cleared on drop-down open. Every device action is then disabled until an address
                // is chosen again.
                Btn_Search.IsEnabled = false;
                Btn_Connect.IsEnabled = false;
                Btn_SetArvigoIP.IsEnabled = false;
                Btn_GetDspIp.IsEnabled = false;
                Btn_SetDspIP.IsEnabled = false;
            }
        }

        /// <summary>
        /// Builds NicList once and, when there is more than one IPv4 address, switches the window
        /// into explicit adapter-selection mode.
        /// </summary>
        private void InitFindNic()
        {
            string IPAddressResult = "";
            NicList.Clear();
            NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();

            foreach (NetworkInterface n in interfaces)
            {
                if (n.OperationalStatus == OperationalStatus.Up)
                {
                    foreach (var address in n.GetIPProperties().UnicastAddresses)
                    {
                        if (address.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork && !IPAddress.IsLoopback(address.Address))
                        {
                            IPAddressResult = address.Address.ToString();
                            NicList.Add(IPAddressResult);
                        }
                    }
                }

            }

            // The count is of IPv4 addresses, not of adapters, so one adapter carrying two IPv4
            // addresses also triggers selection mode.
            if(NicList.Count() > 1)
            {
                var NicMessage = "Your computer has got more than one network adapter. Please select the one you are using to communicate with your FENDEZO device.";
                // BeginInvoke at ApplicationIdle priority defers the message box until the
                // dispatcher has no higher-priority work pending, instead of showing it from
                // inside this call. The window is passed as the owner.
                this.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new Action(() => MessageBox.Show(this, NicMessage)));
                // With HasMultiNic set, every search rebinds udpClient to SelectedNic. With a
                // single address, searches keep using the existing client.
                HasMultiNic = true;
                EnableNicTool();
            }
            

            
        }

        /// <summary>
        /// Search is disabled here and is re-enabled only by CBox_NIC_SelectionChanged once an
        /// address is chosen, so SelectedNic is set before any rebinding search.
        /// </summary>
        private void EnableNicTool()
        {
            StPan_SelNic.Visibility = Visibility.Visible;
            Btn_Search.IsEnabled = false;
        }

        /// <summary>
        /// Visibility.Hidden keeps the panel's layout space, unlike Collapsed.
        /// </summary>
        private void DisableNicTool()
        {
            StPan_SelNic.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Passes the link's absolute URI to Process.Start, which on the .NET Framework opens it
        /// through the shell. Marking the event handled stops WPF from processing the navigation
        /// further.
        /// </summary>
        private void OnRequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start(e.Uri.AbsoluteUri);
            e.Handled = true;
        }

        /// <summary>
        /// The LED combos store SelectedIndex as is, so the order of the combo items defines the
        /// stored value, and no selection stores -1. The same holds for the seven handlers below.
        /// </summary>
        private void CBox_LedOn1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ARVIGO.ARVIGO_Led_1_On = CBox_LedOn1.SelectedIndex;
        }

        private void CBox_LedOn2_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ARVIGO.ARVIGO_Led_2_On = CBox_LedOn2.SelectedIndex;
            
        }

        private void CBox_LedOn3_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ARVIGO.ARVIGO_Led_3_On = CBox_LedOn3.SelectedIndex;
            
        }

        private void CBox_LedOn4_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ARVIGO.ARVIGO_Led_4_On = CBox_LedOn4.SelectedIndex;
            
        }

        /// <summary>
        /// The Off handlers mirror the On handlers, writing each combo's SelectedIndex to the
        /// matching ARVIGO_Led_N_Off.
        /// </summary>
        private void CBox_LedOff1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ARVIGO.ARVIGO_Led_1_Off = CBox_LedOff1.SelectedIndex;
        }

        private void CBox_LedOff2_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ARVIGO.ARVIGO_Led_2_Off = CBox_LedOff2.SelectedIndex;
        }

        private void CBox_LedOff3_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ARVIGO.ARVIGO_Led_3_Off = CBox_LedOff3.SelectedIndex;
        }

        private void CBox_LedOff4_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ARVIGO.ARVIGO_Led_4_Off = CBox_LedOff4.SelectedIndex;
        }

        /// <summary>
        /// Each fader box accepts any text containing the substring "jsonrpc". Containment is
        /// ordinal and case-sensitive, so "JSONRPC" is rejected. Accepted text stays in the box as
        /// typed; any other text is replaced with the stored ARVIGO_Fader_N_Typ value and a message
        /// is shown. The handlers through Fader20 follow this pattern.
        /// </summary>
        private void Fader1StringBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (Fader1StringBox.Text.Contains("jsonrpc"))
            {
            }
            else
            {
                // The box is blanked first and then set to the stored value for this fader.
                Fader1StringBox.Text = "";
                Fader1StringBox.Text = ARVIGO.ARVIGO_Fader_1_Typ;
                MessageBox.Show("Wrong command string. \nPlease use AtlasIED 3rd Party Control Message Builder.");
            }
        }

        private void Fader2StringBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (Fader2StringBox.Text.Contains("jsonrpc"))
            {
            }
            else
            {
                Fader2StringBox.Text = "";
                Fader2StringBox.Text = ARVIGO.ARVIGO_Fader_2_Typ;
                MessageBox.Show("Wrong command string. \nPlease use AtlasIED 3rd Party Control Message Builder.");
            }
        }

        private void Fader3StringBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (Fader3StringBox.Text.Contains("jsonrpc"))
            {
            }
            else
            {
                Fader3StringBox.Text = "";
                Fader3StringBox.Text = ARVIGO.ARVIGO_Fader_3_Typ;
                MessageBox.Show("Wrong command string. \nPlease use AtlasIED 3rd Party Control Message Builder.");
            }
        }

        private void Fader4StringBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (Fader4StringBox.Text.Contains("jsonrpc"))
            {
            }
            else
            {
                Fader4StringBox.Text = "";
                Fader4StringBox.Text = ARVIGO.ARVIGO_Fader_4_Typ;
                MessageBox.Show("Wrong command string. \nPlease use AtlasIED 3rd Party Control Message Builder.");
            }
        }

        private void Fader5StringBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (Fader5StringBox.Text.Contains("jsonrpc"))
            {
            }
            else
            {
                Fader5StringBox.Text = "";
                Fader5StringBox.Text = ARVIGO.ARVIGO_Fader_5_Typ;
                MessageBox.Show("Wrong command string. \nPlease use AtlasIED 3rd Party Control Message Builder.");
            }
        }

        private void Fader6StringBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (Fader6StringBox.Text.Contains("jsonrpc"))
            {
            }
            else
            {
                Fader6StringBox.Text = "";
                Fader6StringBox.Text = ARVIGO.ARVIGO_Fader_6_Typ;
                MessageBox.Show("Wrong command string. \nPlease use AtlasIED 3rd Party Control Message Builder.");
            }
        }

        private void Fader7StringBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (Fader7StringBox.Text.Contains("jsonrpc"))
            {
            }
            else
            {
                Fader7StringBox.Text = "";
                Fader7StringBox.Text = ARVIGO.ARVIGO_Fader_7_Typ;
                MessageBox.Show("Wrong command string. \nPlease use AtlasIED 3rd Party Control Message Builder.");
            }
        }

        private void Fader8StringBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (Fader8StringBox.Text.Contains("jsonrpc"))
            {
            }
            else
            {
                Fader8StringBox.Text = "";
                Fader8StringBox.Text = ARVIGO.ARVIGO_Fader_8_Typ;
                MessageBox.Show("Wrong command string. \nPlease use AtlasIED 3rd Party Control Message Builder.");
            }
        }

        private void Fader9StringBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (Fader9StringBox.Text.Contains("jsonrpc"))
            {
            }
            else
            {
                Fader9StringBox.Text = "";
                Fader9StringBox.Text = ARVIGO.ARVIGO_Fader_9_Typ;
                MessageBox.Show("Wrong command string. \nPlease use AtlasIED 3rd Party Control Message Builder.");
            }
        }

        private void Fader10StringBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (Fader10StringBox.Text.Contains("jsonrpc"))
            {
            }
            else
            {
                Fader10StringBox.Text = "";
                Fader10StringBox.Text = ARVIGO.ARVIGO_Fader_10_Typ;
                MessageBox.Show("Wrong command string. \nPlease use AtlasIED 3rd Party Control Message Builder.");
            }
        }

        private void Fader11StringBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (Fader11StringBox.Text.Contains("jsonrpc"))
            {
            }
            else
            {
                Fader11StringBox.Text = "";
                Fader11StringBox.Text = ARVIGO.ARVIGO_Fader_11_Typ;
                MessageBox.Show("Wrong command string. \nPlease use AtlasIED 3rd Party Control Message Builder.");
            }
        }

        private void Fader12StringBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (Fader12StringBox.Text.Contains("jsonrpc"))
            {
            }
            else
            {
                Fader12StringBox.Text = "";
                Fader12StringBox.Text = ARVIGO.ARVIGO_Fader_12_Typ;
                MessageBox.Show("Wrong command string. \nPlease use AtlasIED 3rd Party Control Message Builder.");
            }
        }

        /// <summary>
        /// The boxes with the A suffix restore the same ARVIGO fader values as the plain boxes with
        /// the same number, here ARVIGO_Fader_9_Typ.
        /// </summary>
        private void Fader9StringBoxA_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (Fader9StringBoxA.Text.Contains("jsonrpc"))
            {
            }
            else
            {
                Fader9StringBoxA.Text = "";
                Fader9StringBoxA.Text = ARVIGO.ARVIGO_Fader_9_Typ;
                MessageBox.Show("Wrong command string. \nPlease use AtlasIED 3rd Party Control Message Builder.");
            }
        }

        private void Fader10StringBoxA_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (Fader10StringBoxA.Text.Contains("jsonrpc"))
            {
            }
            else
            {
                Fader10StringBoxA.Text = "";
                Fader10StringBoxA.Text = ARVIGO.ARVIGO_Fader_10_Typ;
                MessageBox.Show("Wrong command string. \nPlease use AtlasIED 3rd Party Control Message Builder.");
            }
        }

        private void Fader11StringBoxA_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (Fader11StringBoxA.Text.Contains("jsonrpc"))
            {
            }
            else
            {
                Fader11StringBoxA.Text = "";
                Fader11StringBoxA.Text = ARVIGO.ARVIGO_Fader_11_Typ;
                MessageBox.Show("Wrong command string. \nPlease use AtlasIED 3rd Party Control Message Builder.");
            }
        }

        private void Fader12StringBoxA_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (Fader12StringBoxA.Text.Contains("jsonrpc"))
            {
            }
            else
            {
                Fader12StringBoxA.Text = "";
                Fader12StringBoxA.Text = ARVIGO.ARVIGO_Fader_12_Typ;
                MessageBox.Show("Wrong command string. \nPlease use AtlasIED 3rd Party Control Message Builder.");
            }
        }

        private void Fader13StringBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (Fader13StringBox.Text.Contains("jsonrpc"))
            {
            }
            else
            {
                Fader13StringBox.Text = "";
                Fader13StringBox.Text = ARVIGO.ARVIGO_Fader_13_Typ;
                MessageBox.Show("Wrong command string. \nPlease use AtlasIED 3rd Party Control Message Builder.");
            }
        }

        private void Fader14StringBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (Fader14StringBox.Text.Contains("jsonrpc"))
            {
            }
            else
            {
                Fader14StringBox.Text = "";
                Fader14StringBox.Text = ARVIGO.ARVIGO_Fader_14_Typ;
                MessageBox.Show("Wrong command string. \nPlease use AtlasIED 3rd Party Control Message Builder.");
            }
        }

        private void Fader15StringBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (Fader15StringBox.Text.Contains("jsonrpc"))
            {
            }
            else
            {
                Fader15StringBox.Text = "";
                Fader15StringBox.Text = ARVIGO.ARVIGO_Fader_15_Typ;
                MessageBox.Show("Wrong command string. \nPlease use AtlasIED 3rd Party Control Message Builder.");
            }
        }

        private void Fader16StringBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (Fader16StringBox.Text.Contains("jsonrpc"))
            {
            }
            else
            {
                Fader16StringBox.Text = "";
                Fader16StringBox.Text = ARVIGO.ARVIGO_Fader_16_Typ;
                MessageBox.Show("Wrong command string. \nPlease use AtlasIED 3rd Party Control Message Builder.");
            }
        }

        private void Fader17StringBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (Fader17StringBox.Text.Contains("jsonrpc"))
            {
            }
            else
            {
                Fader17StringBox.Text = "";
                Fader17StringBox.Text = ARVIGO.ARVIGO_Fader_17_Typ;
                MessageBox.Show("Wrong command string. \nPlease use AtlasIED 3rd Party Control Message Builder.");
            }
        }

        private void Fader18StringBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (Fader18StringBox.Text.Contains("jsonrpc"))
            {
            }
            else
            {
                Fader18StringBox.Text = "";
                Fader18StringBox.Text = ARVIGO.ARVIGO_Fader_18_Typ;
                MessageBox.Show("Wrong command string. \nPlease use AtlasIED 3rd Party Control Message Builder.");
            }
        }

        private void Fader19StringBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (Fader19StringBox.Text.Contains("jsonrpc"))
            {
            }
            else
            {
                Fader19StringBox.Text = "";
                Fader19StringBox.Text = ARVIGO.ARVIGO_Fader_19_Typ;
                MessageBox.Show("Wrong command string. \nPlease use AtlasIED 3rd Party Control Message Builder.");
            }
        }

        private void Fader20StringBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (Fader20StringBox.Text.Contains("jsonrpc"))
            {
            }
            else
            {
                Fader20StringBox.Text = "";
                Fader20StringBox.Text = ARVIGO.ARVIGO_Fader_20_Typ;
                MessageBox.Show("Wrong command string. \nPlease use AtlasIED 3rd Party Control Message Builder.");
            }
        }

        /// <summary>
        /// Unlike the fader boxes, an accepted button string is stored in ARVIGO_Button_1_Typ.
        /// LedTime1active is then recomputed from it, so the stored string must be set before the
        /// check runs.
        /// </summary>
        private void Btn1StringBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (Btn1StringBox.Text.Contains("jsonrpc"))
            {
                ARVIGO.ARVIGO_Button_1_Typ = Btn1StringBox.Text;
                checkButtonLedTimeEnable_1_arvigo();
            }
            else
            {
                Btn1StringBox.Text = "";
                Btn1StringBox.Text = ARVIGO.ARVIGO_Button_1_Typ;
                MessageBox.Show("Wrong command string. \nPlease use AtlasIED 3rd Party Control Message Builder.");
            }
        }
        /// <summary>
        /// Enables the LED time combo when the box text contains "Play", "Recall" or "Run"
        /// (case-sensitive). Because Contains matches substrings, "Running" or "PlayList" also
        /// match; any other text disables the combo.
        /// </summary>
        private void checkButtonLedTimeEnable_1()
        {
            if (Btn1StringBox.Text.Contains("Play"))
            {
                CBox_Led1Time.IsEnabled = true;
             }
            else if (Btn1StringBox.Text.Contains("Recall"))
            {
                CBox_Led1Time.IsEnabled = true;
            }
            else if (Btn1StringBox.Text.Contains("Run"))
            {
                CBox_Led1Time.IsEnabled = true;
            }
            else
            {
                CBox_Led1Time.IsEnabled = false;
            }
        }
        /// <summary>
        /// Computes LedTime1active from the stored button string and Btn1active: both must hold.
        /// For example, a string containing "Recall" with Btn1active false gives false, and the
        /// same string with Btn1active true gives true. The other three _arvigo checks follow the
        /// same rule for their own button.
        /// </summary>
        private void checkButtonLedTimeEnable_1_arvigo()
        {
            if (ARVIGO.ARVIGO_Button_1_Typ.Contains("Play") && ARVIGO.Btn1active == true)
            {
                ARVIGO.LedTime1active = true;
            }
            else if (ARVIGO.ARVIGO_Button_1_Typ.Contains("Recall") && ARVIGO.Btn1active == true)
            {
                ARVIGO.LedTime1active = true;
            }
            else if (ARVIGO.ARVIGO_Button_1_Typ.Contains("Run") && ARVIGO.Btn1active == true)
            {
                ARVIGO.LedTime1active = true;
            }
            else
            {
                ARVIGO.LedTime1active = false;
            }
        }

        /// <summary>
        /// Same accept-or-revert logic as button 1, for ARVIGO_Button_2_Typ and LedTime2active.
        /// </summary>
        private void Btn2StringBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (Btn2StringBox.Text.Contains("jsonrpc"))
            {
                ARVIGO.ARVIGO_Button_2_Typ = Btn2StringBox.Text;
                checkButtonLedTimeEnable_2_arvigo();
            }
            else
            {
                Btn2StringBox.Text = "";
                Btn2StringBox.Text = ARVIGO.ARVIGO_Button_2_Typ;
                MessageBox.Show("Wrong command string. \nPlease use AtlasIED 3rd Party Control Message Builder.");
            }
        }

        /// <summary>
        /// Same Play/Recall/Run rule as for button 1, applied to CBox_Led2Time.
        /// </summary>
        private void checkButtonLedTimeEnable_2()
        {
            if (Btn2StringBox.Text.Contains("Play"))
            {
                CBox_Led2Time.IsEnabled = true;
            }
            else if (Btn2StringBox.Text.Contains("Recall"))
            {
                CBox_Led2Time.IsEnabled = true;
            }
            else if (Btn2StringBox.Text.Contains("Run"))
            {
                CBox_Led2Time.IsEnabled = true;
            }
            else
            {
                CBox_Led2Time.IsEnabled = false;
            }
        }
        private void checkButtonLedTimeEnable_2_arvigo()
        {
            if (ARVIGO.ARVIGO_Button_2_Typ.Contains("Play") && ARVIGO.Btn2active == true)
            {
                ARVIGO.LedTime2active = true;
            }
            else if (ARVIGO.ARVIGO_Button_2_Typ.Contains("Recall") && ARVIGO.Btn2active == true)
            {
                ARVIGO.LedTime2active = true;
            }
            else if (ARVIGO.ARVIGO_Button_2_Typ.Contains("Run") && ARVIGO.Btn2active == true)
            {
                ARVIGO.LedTime2active = true;
            }
            else
            {
                ARVIGO.LedTime2active = false;
            }
        }

            /// <summary>
            /// Same accept-or-revert logic as button 1, for ARVIGO_Button_3_Typ and LedTime3active.
            /// </summary>
            private void Btn3StringBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (Btn3StringBox.Text.Contains("jsonrpc"))
            {
                ARVIGO.ARVIGO_Button_3_Typ = Btn3StringBox.Text;
                checkButtonLedTimeEnable_3_arvigo();
            }
            else
            {
                Btn3StringBox.Text = "";
                Btn3StringBox.Text = ARVIGO.ARVIGO_Button_3_Typ;
                MessageBox.Show("Wrong command string. \nPlease use AtlasIED 3rd Party Control Message Builder.");
            }
        }
        /// <summary>
        /// Same Play/Recall/Run rule, applied to CBox_Led3Time.
        /// </summary>
        private void checkButtonLedTimeEnable_3()
        {
            if (Btn3StringBox.Text.Contains("Play"))
            {
                CBox_Led3Time.IsEnabled = true;
            }
            else if (Btn3StringBox.Text.Contains("Recall"))
            {
                CBox_Led3Time.IsEnabled = true;
            }
            else if (Btn3StringBox.Text.Contains("Run"))
            {
                CBox_Led3Time.IsEnabled = true;
            }
            else
            {
                CBox_Led3Time.IsEnabled = false;
            }
        }
        private void checkButtonLedTimeEnable_3_arvigo()
        {
            if (ARVIGO.ARVIGO_Button_3_Typ.Contains("Play") && ARVIGO.Btn3active == true)
            {
                ARVIGO.LedTime3active = true;
            }
            else if (ARVIGO.ARVIGO_Button_3_Typ.Contains("Recall") && ARVIGO.Btn3active == true)
            {
                ARVIGO.LedTime3active = true;
            }
            else if (ARVIGO.ARVIGO_Button_3_Typ.Contains("Run") && ARVIGO.Btn3active == true)
            {
                ARVIGO.LedTime3active = true;
            }
            else
            {
                ARVIGO.LedTime3active = false;
            }
        }
        /// <summary>
        /// Same accept-or-revert logic as button 1, for ARVIGO_Button_4_Typ and LedTime4active.
        /// </summary>
        private void Btn4StringBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (Btn4StringBox.Text.Contains("jsonrpc"))
            {
                ARVIGO.ARVIGO_Button_4_Typ = Btn4StringBox.Text;
                checkButtonLedTimeEnable_4_arvigo();
            }
            else
            {
                Btn4StringBox.Text = "";
                Btn4StringBox.Text = ARVIGO.ARVIGO_Button_4_Typ;
                MessageBox.Show("Wrong command string. \nPlease use AtlasIED 3rd Party Control Message Builder.");
            }
        }
        /// <summary>
        /// Same Play/Recall/Run rule, applied to CBox_Led4Time.
        /// </summary>
        private void checkButtonLedTimeEnable_4()
        {
            if (Btn4StringBox.Text.Contains("Play"))
            {
                CBox_Led4Time.IsEnabled = true;
            }
            else if (Btn4StringBox.Text.Contains("Recall"))
            {
                CBox_Led4Time.IsEnabled = true;
            }
            else if (Btn4StringBox.Text.Contains("Run"))
            {
                CBox_Led4Time.IsEnabled = true;
            }
            else
            {
                CBox_Led4Time.IsEnabled = false;
            }
        }
        private void checkButtonLedTimeEnable_4_arvigo()
        {
            if (ARVIGO.ARVIGO_Button_4_Typ.Contains("Play") && ARVIGO.Btn4active == true)
            {
                ARVIGO.LedTime4active = true;
            }
            else if (ARVIGO.ARVIGO_Button_4_Typ.Contains("Recall") && ARVIGO.Btn4active == true)
            {
                ARVIGO.LedTime4active = true;
            }
            else if (ARVIGO.ARVIGO_Button_4_Typ.Contains("Run") && ARVIGO.Btn4active == true)
            {
                ARVIGO.LedTime4active = true;
            }
            else
            {
                ARVIGO.LedTime4active = false;
            }
        }

        /// <summary>
        /// As with the LED combos, the item index is stored directly, and -1 is stored when nothing
        /// is selected.
        /// </summary>
        private void CBox_Led1Time_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ARVIGO.ARVIGO_Led_1_On_Time = CBox_Led1Time.SelectedIndex;
        }

        private void CBox_Led2Time_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ARVIGO.ARVIGO_Led_2_On_Time = CBox_Led2Time.SelectedIndex;
        }

        private void CBox_Led3Time_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ARVIGO.ARVIGO_Led_3_On_Time = CBox_Led3Time.SelectedIndex;
        }

        private void CBox_Led4Time_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ARVIGO.ARVIGO_Led_4_On_Time = CBox_Led4Time.SelectedIndex;
        }

        /// <summary>
        /// Runs whenever the box's IsEnabled flips. It recomputes LedTime1active and, when button 1
        /// is inactive, zeroes its LED on-time, on and off settings.
        /// </summary>
        private void Btn1StringBox_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            checkButtonLedTimeEnable_1_arvigo();
            // The decision reads ARVIGO.Btn1active, not the event's new value, so that flag must
            // already be updated when IsEnabled changes.
            if (ARVIGO.Btn1active == true)
            {
                //nothing to do
            }
            else
            {
                // Zero is written directly to the ARVIGO values. The LED combos are not touched,
                // so they keep showing their last selection until they change again.
                ARVIGO.ARVIGO_Led_1_On_Time = 0;
                ARVIGO.ARVIGO_Led_1_On = 0;
                ARVIGO.ARVIGO_Led_1_Off = 0;
            }
        }

        /// <summary>
        /// Same reset rule as button 1, for button 2's LED settings.
        /// </summary>
        private void Btn2StringBox_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            checkButtonLedTimeEnable_2_arvigo();
            if (ARVIGO.Btn2active == true)
            {
                //nothing to do
            }
            else
            {
                ARVIGO.ARVIGO_Led_2_On_Time = 0;
                ARVIGO.ARVIGO_Led_2_On = 0;
                ARVIGO.ARVIGO_Led_2_Off = 0;
            }
        }

        /// <summary>
        /// Same reset rule as button 1, for button 3's LED settings.
        /// </summary>
        private void Btn3StringBox_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            checkButtonLedTimeEnable_3_arvigo();
            if (ARVIGO.Btn3active == true)
            {
                //nothing to do
            }
            else
            {
                ARVIGO.ARVIGO_Led_3_On_Time = 0;
                ARVIGO.ARVIGO_Led_3_On = 0;
                ARVIGO.ARVIGO_Led_3_Off = 0;
            }
        }

        /// <summary>
        /// Same reset rule as button 1, for button 4's LED settings.
        /// </summary>
        private void Btn4StringBox_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            checkButtonLedTimeEnable_4_arvigo();
            if (ARVIGO.Btn4active == true)
            {
                //nothing to do
            }
            else
            {
                ARVIGO.ARVIGO_Led_4_On_Time = 0;
                ARVIGO.ARVIGO_Led_4_On = 0;
                ARVIGO.ARVIGO_Led_4_Off = 0;
            }
        }
    }
}
