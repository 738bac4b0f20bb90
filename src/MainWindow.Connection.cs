/*
 * Manages the window's two TCP links to the device at ConnectToArvigoIp and fills the option lists
 * its combo boxes show. StartTcpConnection opens or closes the port 250 link. When opening, it
 * sends the open command and asks for the firmware, and only after ReceiveCallback has seen the
 * firmware reply does it poll for settings and enable the config controls. ReceiveCallback splits
 * the stream on carriage returns through CompleteParts and hands 61-field settings frames to
 * ReadSettingsFrame on the UI thread; Btn_SendSettings_Click builds the same frame from ARVIGO in
 * the order SettingsFrameProperties gives. A second link on port 23 (StartTcpConnectionXpico)
 * sends command lines to read or write the DSP address, and ReceiveCallbackXpico picks that
 * address out of the reply. Socket callbacks run off the UI thread, so they reach controls through
 * Dispatcher.BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Shapes;
using Microsoft.Win32;
using System.Windows.Media.Effects;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Collections.ObjectModel;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Media.Media3D;
using System.Security.AccessControl;
using System.Windows.Controls.Primitives;
using System.Timers;
using System.Security.Cryptography;

namespace SelvoLia
{
    public partial class MainWindow : Window
    {
        //Winsock controls
        private static System.Timers.Timer Tcp1Timer;
        /// <summary>
        /// StartTcpConnection reads this to choose between opening and closing. It is true from the
        /// moment a connect starts until a failure or a close clears it.
        /// </summary>
        private bool Tcp1ConnectionEstablished = false;
        /// <summary>
        /// ConnectCallbackXpico sets this, and a zero-byte receive, a connect error or the timer
        /// clears it. Tcp1Timer_Elapsed only shuts the port 23 socket down while it is true.
        /// </summary>
        private bool Tcp1ConnectionEstablishedXpico = false;
        /// <summary>
        /// Each of these lists is filled once by a Load method called from the constructor. Because
        /// they are ObservableCollections, a combo box bound to one sees items added after binding.
        /// </summary>
        public ObservableCollection<string> listButtonMode = new ObservableCollection<string> { };
        public ObservableCollection<string> ArvigoFaderList = new ObservableCollection<string> { };
        public ObservableCollection<string> ArvigoLedList = new ObservableCollection<string>{ };
        public ObservableCollection<string> ArvigoLedTimeList = new ObservableCollection<string> { };
        public ObservableCollection<string> listFaderMode = new ObservableCollection<string> { };
        public ObservableCollection<string> listHeartBeatMode = new ObservableCollection<string> { };
        public ObservableCollection<string> listLedMode = new ObservableCollection<string> { };
        public ObservableCollection<string> ListFendezoDevices = new ObservableCollection<string> { };
        public ObservableCollection<string> listDspPlatform = new ObservableCollection<string> { };
        public ObservableCollection<string> listControlCurve = new ObservableCollection<string> { };
        public ObservableCollection<string> listSelectedFader = new ObservableCollection<string> { };
        public BindingList<string> NicList = new BindingList<string> { };
        /// <summary>
        /// Receive buffer for the port 250 stream. Its last item is the text after the last
        /// carriage return, earlier items are frames already handled, and it is cleared when the
        /// link ends.
        /// </summary>
        public List<string> ConfigContent = new List<string> { };
        /// <summary>
        /// Same role as ConfigContent for the port 23 replies, split on newlines.
        /// StartTcpConnectionXpico clears it before each new connection.
        /// </summary>
        public List<string> DspIpConfigContent = new List<string> { };

        /// <summary>
        /// Chooses in StartTcpConnectionXpico between writing a new DSP address and only showing
        /// the current one. It is cleared once the write lines are sent or when any step fails.
        /// </summary>
        private bool SendingDspIp = false;
        /// <summary>
        /// Set by ReceiveCallback when a firmware reply arrives. StartTcpConnection checks it 50 ms
        /// after asking, and DisableConfigItems resets it, so every connect needs a fresh reply.
        /// </summary>
        private bool ArvigoFirmwareCorrect = false;
        bool UdpReceiverIsRunning = false;
        private System.Net.Sockets.Socket _clientSocket;
        /// <summary>
        /// ConnectCallback sizes this to the socket's receive buffer size, and every BeginReceive
        /// on the port 250 link reuses it.
        /// </summary>
        private byte[] RecBuffer;
        private System.Net.Sockets.Socket _clientSocketXpico;        
        private byte[] RecBufferXpico;
        /// <summary>
        /// When true, both sockets bind to SelectedNic with local port 0 before connecting, so the
        /// OS picks a free port on that interface.
        /// </summary>
        bool HasMultiNic = false;
        /// <summary>
        /// Parsed with IPAddress.Parse on each connect, so text that is not an address throws
        /// FormatException, which the callers' catch blocks absorb.
        /// </summary>
        String ConnectToArvigoIp = "";
        int PORT = 30718;
        UdpClient udpClient = new UdpClient();
        /// <summary>
        /// DataContext of the window. ReadSettingsFrame writes received values into it, and
        /// SettingsFrameField reads them back out for sending.
        /// </summary>
        public ARVIGO_device ARVIGO = new ARVIGO_device();
        int SelArNr = 0;
        ARVIGO_Count SelArvigo;
        ARVIGO_Count Arvigo1InSys = new ARVIGO_Count(1, "1. ARVIGO");
        ARVIGO_Count Arvigo2InSys = new ARVIGO_Count(2, "2. ARVIGO");
        ARVIGO_Count Arvigo3InSys = new ARVIGO_Count(3, "3. ARVIGO");
        ARVIGO_Count Arvigo4InSys = new ARVIGO_Count(4, "4. ARVIGO");
        ARVIGO_Count Arvigo5InSys = new ARVIGO_Count(5, "5. ARVIGO");
        ARVIGO_Count Arvigo6InSys = new ARVIGO_Count(6, "6. ARVIGO");
        ARVIGO_Count Arvigo7InSys = new ARVIGO_Count(7, "7. ARVIGO");
        ARVIGO_Count Arvigo8InSys = new ARVIGO_Count(8, "8. ARVIGO");
        ARVIGO_Count Arvigo9InSys = new ARVIGO_Count(9, "9. ARVIGO");
        IPAddress ArvigoIpAddress;
        IPAddress SelectedNic;
        public MainWindow()
        {
            System.Threading.Thread.Sleep(2500);
            InitializeComponent();
            this.DataContext = ARVIGO;
            // The eight LED on and off boxes share ArvigoLedList and the four time boxes share
            // ArvigoLedTimeList, so each group offers the same choices in the same order. The
            // lists are bound here while still empty and filled by the Load calls below.
            CBox_LedOn1.ItemsSource = ArvigoLedList;
            CBox_LedOn2.ItemsSource = ArvigoLedList;
            CBox_LedOn3.ItemsSource = ArvigoLedList;
            CBox_LedOn4.ItemsSource = ArvigoLedList;
            CBox_LedOff1.ItemsSource = ArvigoLedList;
            CBox_LedOff2.ItemsSource = ArvigoLedList;
            CBox_LedOff3.ItemsSource = ArvigoLedList;
            CBox_LedOff4.ItemsSource = ArvigoLedList;
            CBox_Led1Time.ItemsSource = ArvigoLedTimeList;
            CBox_Led2Time.ItemsSource = ArvigoLedTimeList;
            CBox_Led3Time.ItemsSource = ArvigoLedTimeList;
            CBox_Led4Time.ItemsSource = ArvigoLedTimeList;
            ListBx_FoundDevices.ItemsSource = ListFendezoDevices;
            CBox_NIC.ItemsSource = NicList;
            LoadButtonCoBoxes();
            LoadLedCoBox();
            LoadLedModeCoBoxes();
            LoadFaderCoBox();
            LoadFaderModeCoBoxes();
            LoadHeartBeatCoBoxes();
            LoadDspPlatformCoBoxes();
            LoadControlCurveCoBoxes();
            LoadLedTimeCoBox();
            // The type tabs and the button and fader sections stay hidden until ReadSettingsFrame
            // shows them from a received settings frame.
            ARVIGO.ARVIGO_rTyp_Tab_1to8_visibility = Visibility.Collapsed;
            ARVIGO.ARVIGO_rTyp_Tab_9to12_visibility = Visibility.Collapsed;
            ARVIGO.ARVIGO_rTyp_Tab_9to16_visibility = Visibility.Collapsed;
            ARVIGO.ARVIGO_rTyp_Tab_17to20_visibility = Visibility.Collapsed;
            ARVIGO.Button_Visibility = Visibility.Collapsed;
            ARVIGO.Fader_Visibility = Visibility.Collapsed;
            //Find the nic we have

            InitFindNic();
        }

        private static void UDPListener()
        {
            int PORT = 30718;
            UdpClient udpClient = new UdpClient();
            udpClient.Client.Bind(new IPEndPoint(IPAddress.Any, PORT));
            var from = new IPEndPoint(0, 0);
            Task.Run(() =>
            {
                while (true)
                {
                    var recvBuffer = udpClient.Receive(ref from);
                    MessageBox.Show(Encoding.UTF8.GetString(recvBuffer));
                }
            });
        }

        private void LoadSelectedFaderCoBoxes(int rTyp)
        {
            switch (rTyp)
            {
                case 0:
                    listSelectedFader.Clear();
                    break;
                case 1:
                    listSelectedFader.Clear();
                    break;
                case 2:
                    listSelectedFader.Clear();
                    break;
                case 3:
                    listSelectedFader.Clear();
                    break;
            }
        }
        private void LoadControlCurveCoBoxes()
        {
            listControlCurve.Add("logarithmic");
            listControlCurve.Add("linear");
        }
        private void LoadDspPlatformCoBoxes()
        {
            listDspPlatform.Add("Tesira");
            listDspPlatform.Add("Nexia System 1");
            listDspPlatform.Add("Nexia System 2");
            listDspPlatform.Add("Nexia System 3");
            listDspPlatform.Add("Nexia System 4");
        }

        private void LoadButtonCoBoxes()
        {
            listButtonMode.Add("Parameter Set");
            listButtonMode.Add("Toggle Mute Fader");
            listButtonMode.Add("Toggle Mute sep. Fader");
            listButtonMode.Add("On Logic");
            listButtonMode.Add("Off Logic");
            listButtonMode.Add("Toggle Logic");
            listButtonMode.Add("Pulse Logic");
        }

        private void LoadLedModeCoBoxes()
        {
            listLedMode.Add("normal");
            listLedMode.Add("inverted");
        }

        private void LoadFaderModeCoBoxes()
        {
            listFaderMode.Add("Standard");
            listFaderMode.Add("Group");
        }
        private void LoadHeartBeatCoBoxes()
        {
            listHeartBeatMode.Add("Off");
            listHeartBeatMode.Add("On");
        }
        /// <summary>
        /// Returns 24 minus n as text for n from 0 to 24; for example 5 gives "19" and 24 gives
        /// "0". Any other n, including a negative one, gives "24".
        /// </summary>
        public string IndexToDbValue(int n)
        {
            switch (n)
            {
                case 0 :
                    return "24";                    
                case 1:
                    return "23";
                case 2:
                    return "22";
                case 3:
                    return "21";
                case 4:
                    return "20";
                case 5:
                    return "19";
                case 6:
                    return "18";
                case 7:
                    return "17";
                case 8:
                    return "16";
                case 9:
                    return "15";
                case 10:
                    return "14";
                case 11:
                    return "13";
                case 12:
                    return "12";
                case 13:
                    return "11";
                case 14:
                    return "10";
                case 15:
                    return "9";
                case 16:
                    return "8";
                case 17:
                    return "7";
                case 18:
                    return "6";
                case 19:
                    return "5";
                case 20:
                    return "4";
                case 21:
                    return "3";
                case 22:
                    return "2";
                case 23:
                    return "1";
                case 24:
                    return "0";
                default:
                    return "24";
            }
        }
        /// <summary>
        /// Maps the texts "-12" to "12" to 12 minus their value; for example "3" gives 9 and "-12"
        /// gives 24. Text outside that set, such as "+3", " 3" or null, falls to the default and
        /// also gives 24.
        /// </summary>
        public int DbValueToIndex(string n)
        {            
            switch (n)
            {
                case "-12":
                    return 24;
                case "-11":
                    return 23;
                case "-10":
                    return 22;
                case "-9":
                    return 21;
                case "-8":
                    return 20;
                case "-7":
                    return 19;
                case "-6":
                    return 18;
                case "-5":
                    return 17;
                case "-4":
                    return 16;
                case "-3":
                    return 15;
                case "-2":
                    return 14;
                case "-1":
                    return 13;
                case "0":
                    return 12;
                case "1":
                    return 11;
                case "2":
                    return 10;
                case "3":
                    return 9;
                case "4":
                    return 8;
                case "5":
                    return 7;
                case "6":
                    return 6;
                case "7":
                    return 5;
                case "8":
                    return 4;
                case "9":
                    return 3;
                case "10":
                    return 2;
                case "11":
                    return 1;
                case "12":
                    return 0;
                default:
                    return 24;
            }
        } 

        private void LoadFaderCoBox()
        {
            ArvigoFaderList.Add("Input Line");
            ArvigoFaderList.Add("Input Flex");
            ArvigoFaderList.Add("Input Dante");
            ArvigoFaderList.Add("Zone");
        }

        private void LoadLedCoBox()
        {
            ArvigoLedList.Add("Off");
            ArvigoLedList.Add("Green");
            ArvigoLedList.Add("Blue");
            ArvigoLedList.Add("Turquoise");
            ArvigoLedList.Add("Red");
            ArvigoLedList.Add("Violet");
            ArvigoLedList.Add("Yellow");
            ArvigoLedList.Add("White");
            ArvigoLedList.Add("Fendezo");
        }
        private void LoadLedTimeCoBox()
        {
            ArvigoLedTimeList.Add("1s");
            ArvigoLedTimeList.Add("3s");
            ArvigoLedTimeList.Add("5s");
            ArvigoLedTimeList.Add("10s");
        }
        /// <summary>
        /// Toggles the port 250 link: it opens the link when none is active and otherwise closes
        /// it. It is async void and started from a button click, so exceptions escaping the try are
        /// not observed by the caller.
        /// </summary>
        private async void StartTcpConnection()
        {
            if (Tcp1ConnectionEstablished == false)
            {
                try
                {
                    // The flag is set before connecting so that a repeated click while this runs
                    // takes the close branch. The catch below resets it if any step throws.
                    Tcp1ConnectionEstablished = true;
                    _clientSocket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
                    if (HasMultiNic == true)
                    {
                        // Binding with port 0 fixes the outgoing interface and leaves the local
                        // port to the OS.
                        var localEndPoint = new IPEndPoint(SelectedNic, 0);
                        _clientSocket.Bind(localEndPoint);
                        _clientSocket.BeginConnect(new System.Net.IPEndPoint(System.Net.IPAddress.Parse(ConnectToArvigoIp), 250), new AsyncCallback(ConnectCallback), null);
                    }
                    else
                        _clientSocket.BeginConnect(new System.Net.IPEndPoint(System.Net.IPAddress.Parse(ConnectToArvigoIp), 250), new AsyncCallback(ConnectCallback), null);

                    // The fixed delays pace the commands. After about 100 ms the open command goes
                    // out, after 300 ms more the firmware request, and 50 ms later the flag is
                    // checked. If ReceiveCallback has not set ArvigoFirmwareCorrect within that
                    // window, the link is closed as failed.
                    await Task.Delay(50);                    
                    await Task.Delay(50);                    
                    SendOpenConfigString();
                    await Task.Delay(300);
                    GetArvigoFw();
                    await Task.Delay(50);                    
                    if (ArvigoFirmwareCorrect)
                    {
                        // Settings are polled twice, 500 ms apart, and the IP-setting buttons stay
                        // disabled while the link is open; DisableConfigItems enables them again.
                        SendPollingString();
                        EnableConfigItems();

                        await Task.Delay(500);
                        SendPollingString();
                        Btn_SetArvigoIP.IsEnabled = false;
                        Btn_GetDspIp.IsEnabled = false;
                        Btn_SetDspIP.IsEnabled = false;
                    }
                    else
                    {                        
                        Tcp1ConnectionEstablished = false;
                        // Shutdown is only called on a connected socket, because Socket.Shutdown
                        // throws on one that is not connected; Close is called in either case.
                        if (_clientSocket.Connected)
                            _clientSocket.Shutdown(SocketShutdown.Both);
                        _clientSocket.Close();
                        DisableConfigItems();
                        MessageBox.Show("Could not connect to selected IP address.\r\nPlease try again or select another IP address.");
                    }
                    

                }
                catch (System.Exception ex)
                {
                    Tcp1ConnectionEstablished = false;
                    DisableConfigItems();
                }
            }
            else
            {
                // Sends the close command and waits 150 ms so that send can go out before the
                // socket is closed.
                SendCloseConfigString();
                await Task.Delay(150);
                Tcp1ConnectionEstablished = false;
                if (_clientSocket.Connected)
                    _clientSocket.Shutdown(SocketShutdown.Both);
                _clientSocket.Close();
                DisableConfigItems();
                await Task.Delay(150);
            }
        }

        /// <summary>
        /// ReceiveCallback handles the reply, a frame beginning "#|" and ending "]". A failed send
        /// is swallowed here, so it shows up in StartTcpConnection only as a missing firmware
        /// reply.
        /// </summary>
        private void GetArvigoFw()
        {
            try
            {
                byte[] byData = System.Text.Encoding.ASCII.GetBytes("#|]\r");
                _clientSocket.BeginSend(byData, 0, byData.Length, System.Net.Sockets.SocketFlags.None,
                    new AsyncCallback(SendCallback), null);
            }
            catch (System.Net.Sockets.SocketException se)
            {
            }
            catch (System.Exception ex)
            {
            }            
        }

        /// <summary>
        /// Puts the controls into the connected state. While connected, the NIC choice and search
        /// are locked, and ARVIGO.TcpConStatus holds "Close" (DisableConfigItems sets it back to
        /// "Open").
        /// </summary>
        private void EnableConfigItems()
        {
            Btn_GetSettings.IsEnabled = true;
            Btn_SendSettings.IsEnabled = true;
            ARVIGO.TcpConStatus = "Close";
            CBox_NIC.IsEnabled = false;
            Btn_Search.IsEnabled = false;
            TxtBl_FindConnect.Background = (SolidColorBrush)new BrushConverter().ConvertFromString("#FF078B61");
        }

        /// <summary>
        /// Restores the disconnected state. It runs on the UI thread, called directly or queued
        /// through the Dispatcher by socket callbacks. If any control update throws, the user is
        /// shown a message instead.
        /// </summary>
        private void DisableConfigItems()
        {
            try
            {
                Btn_GetSettings.IsEnabled = false;
                Btn_SendSettings.IsEnabled = false;
                ARVIGO.TcpConStatus = "Open";
                CBox_NIC.IsEnabled = true;
                Btn_Search.IsEnabled = true;
                TxtBl_FindConnect.Background = (SolidColorBrush)new BrushConverter().ConvertFromString("#FFB13312");
                Btn_SetArvigoIP.IsEnabled = true;
                Btn_GetDspIp.IsEnabled = true;
                Btn_SetDspIP.IsEnabled = true;
                ArvigoFirmwareCorrect = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Connection could not be established. Check selected NIC and try it again.");
            }
        }
        //Connecting to ARVIGO
        private void ConnectCallback(IAsyncResult AR)
        {
            try
            {
                // EndConnect throws if the connect failed. The catch then closes the socket and
                // queues DisableConfigItems, because this callback runs off the UI thread.
                _clientSocket.EndConnect(AR);
                RecBuffer = new byte[_clientSocket.ReceiveBufferSize];
                // Starts the receive loop. Each ReceiveCallback issues the next BeginReceive, so
                // only one read on RecBuffer is outstanding at a time.
                _clientSocket.BeginReceive(RecBuffer, 0, RecBuffer.Length, SocketFlags.None, new AsyncCallback(ReceiveCallback), null);
                Tcp1ConnectionEstablished = true;

            }
            catch (Exception ex)
            {
                Tcp1ConnectionEstablished = false;
                _clientSocket.Close();
                this.Dispatcher.BeginInvoke(new Action(DisableConfigItems));
            }
        }

        /// <summary>
        /// Sent first after connecting; SendCloseConfigString is its counterpart, sent before
        /// closing.
        /// </summary>
        private void SendOpenConfigString()
        {
            try
            {
                byte[] byData = System.Text.Encoding.ASCII.GetBytes("&set1:\r");
                _clientSocket.BeginSend(byData, 0, byData.Length, System.Net.Sockets.SocketFlags.None,
                    new AsyncCallback(SendCallback), null);
            }
            catch (System.Net.Sockets.SocketException se)
            {
            }
            catch (System.Exception ex)
            {
            }            
        }

        private void SendCloseConfigString()
        {
            try
            {
                byte[] byData = System.Text.Encoding.ASCII.GetBytes("&set0:\r");
                _clientSocket.BeginSend(byData, 0, byData.Length, System.Net.Sockets.SocketFlags.None,
                    new AsyncCallback(SendCallback), null);
            }
            catch (System.Net.Sockets.SocketException se)
            {
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// Asks for the current settings. The answer, a frame starting with "!", is parsed by
        /// ReceiveCallback; Btn_GetSettings also sends this.
        /// </summary>
        private void SendPollingString()
        {
            try
            {
                byte[] byData = System.Text.Encoding.ASCII.GetBytes("!?]\r");
                _clientSocket.BeginSend(byData, 0, byData.Length, System.Net.Sockets.SocketFlags.None,
                    new AsyncCallback(SendCallback), null);
            }
            catch (System.Net.Sockets.SocketException se)
            {
            }
            catch (System.Exception ex)
            {
            }            
        }
        
        /// <summary>
        /// Completes the open, close, poll and firmware sends; a failure here is ignored, unlike in
        /// SendSettingsCallback.
        /// </summary>
        private void SendCallback(IAsyncResult AR)
        {
            try
            {
                _clientSocket.EndSend(AR);
            }            
            catch (System.Exception ex)
            {
            }
        }

        private void SendSettingsString(string s)
        {
            try
            {
                byte[] byData = System.Text.Encoding.ASCII.GetBytes(s);
                _clientSocket.BeginSend(byData, 0, byData.Length, System.Net.Sockets.SocketFlags.None,
                    new AsyncCallback(SendSettingsCallback), null);
            }
            catch (System.Net.Sockets.SocketException se)
            {
            }
            catch (System.Exception ex)
            {
            }            
        }

        /// <summary>
        /// A failed settings send is treated as a lost link: the flag is cleared, the controls
        /// reset on the UI thread, and the socket closed.
        /// </summary>
        private void SendSettingsCallback(IAsyncResult AR)
        {
            try
            {
                _clientSocket.EndSend(AR);
            }
            catch (System.Exception ex)
            {
                Tcp1ConnectionEstablished = false;
                this.Dispatcher.BeginInvoke(new Action(DisableConfigItems));
                _clientSocket.Close();
            }
        }

        private void Btn_Connect_Click(object sender, RoutedEventArgs e)
        {
            StartTcpConnection();
        }

        private void Btn_GetSettings_Click(object sender, RoutedEventArgs e)
        {
            SendPollingString();
        }

        private void Btn_SendSettings_Click(object sender, RoutedEventArgs e)
        {
            // Builds "!" then the 61 values joined by "|" then "]\r"; for example, type 2 with
            // button 1 active starts "!2|1|". This is the same layout ReceiveCallback parses.
            SendSettingsString("!" + string.Join("|", SettingsFrameProperties().Select(SettingsFrameField)) + "]\r");
        }

        //The 61 fields of a settings frame in their order: the type, five for each button, two for each fader
        private static IEnumerable<string> SettingsFrameProperties()
        {
            // Yields 1 + 4 × 5 + 20 × 2 = 61 names, the count ReceiveCallback requires. Both
            // sending and reading use this order, so changing it changes both. Every name must be
            // a public property of ARVIGO_device, since GetProperty returns null for an unknown
            // name.
            yield return "ARVIGO_rTyp";
            for (int i = 1; i <= 4; i++)
            {
                yield return "Btn" + i + "active";
                yield return "ARVIGO_Button_" + i + "_Typ";
                yield return "ARVIGO_Led_" + i + "_On";
                yield return "ARVIGO_Led_" + i + "_Off";
                yield return "ARVIGO_Led_" + i + "_On_Time";
            }
            for (int i = 1; i <= 20; i++)
            {
                yield return "Fader" + i + "active";
                yield return "ARVIGO_Fader_" + i + "_Typ";
            }
        }

        private string SettingsFrameField(string propertyName)
        {
            // GetProperty returns null for a name ARVIGO_device lacks, which makes GetValue throw
            // a NullReferenceException.
            object value = typeof(ARVIGO_device).GetProperty(propertyName).GetValue(ARVIGO);
            if (value is bool)
                return (bool)value ? "1" : "0";
            return Convert.ToString(value);
        }

        /// <summary>
        /// Runs on the UI thread through the Dispatcher. fields[n] is applied to the nth name from
        /// SettingsFrameProperties.
        /// </summary>
        private void ReadSettingsFrame(string[] fields)
        {
            string[] propertyNames = SettingsFrameProperties().ToArray();
            for (int n = 0; n < propertyNames.Length; n++)
            {
                PropertyInfo property = typeof(ARVIGO_device).GetProperty(propertyNames[n]);
                // For a bool, only "1" gives true. Other types go through Convert.ChangeType,
                // which throws on text that does not convert, such as "x" for an int, leaving
                // earlier properties set and later ones unchanged.
                if (property.PropertyType == typeof(bool))
                    property.SetValue(ARVIGO, fields[n] == "1");
                else
                    property.SetValue(ARVIGO, Convert.ChangeType(fields[n], property.PropertyType));
            }
            // Runs after every field is set, so each button's LED time check sees the new values.
            checkButtonLedTimeEnable_1_arvigo();
            checkButtonLedTimeEnable_2_arvigo();
            checkButtonLedTimeEnable_3_arvigo();
            checkButtonLedTimeEnable_4_arvigo();

            ARVIGO.Button_Visibility = Visibility.Visible;
            ARVIGO.Fader_Visibility = Visibility.Visible;
            ARVIGO.TabItm_SelectFader1to8 = true;
            ARVIGO.ARVIGO_rTyp_Tab_1to8_visibility = Visibility.Visible;
            // The type picks the extra fader tabs. Type 0 shows only 1 to 8, type 1 adds 9 to 12,
            // type 2 adds 9 to 16, and type 3 adds 9 to 16 and 17 to 20.
            ARVIGO.ARVIGO_rTyp_Tab_9to12_visibility = ARVIGO.ARVIGO_rTyp == 1 ? Visibility.Visible : Visibility.Collapsed;
            ARVIGO.ARVIGO_rTyp_Tab_9to16_visibility = ARVIGO.ARVIGO_rTyp >= 2 ? Visibility.Visible : Visibility.Collapsed;
            ARVIGO.ARVIGO_rTyp_Tab_17to20_visibility = ARVIGO.ARVIGO_rTyp == 3 ? Visibility.Visible : Visibility.Collapsed;
        }

        private void ReceiveCallback(IAsyncResult AR)
        {
            try
            {
                int received = _clientSocket.EndReceive(AR);
                // Zero bytes means the device closed the link. The buffer is cleared and the loop
                // stops without another BeginReceive.
                if (received == 0)
                {
                    ConfigContent.Clear();
                    return;
                }
                // A frame split across reads is joined here. For example, "!2|1" then "|0...]\r"
                // yields one complete frame only on the second read.
                foreach (string frame in CompleteParts(ConfigContent, Encoding.ASCII.GetString(RecBuffer, 0, received), '\r'))
                {
                    if (frame.StartsWith("#|") && frame.EndsWith("]"))
                    {
                        // For "#|1.02]", Substring(2, 7 - 3) gives "1.02". Setting the flag is
                        // what lets StartTcpConnection go on.
                        ARVIGO.FirmwareVersion = frame.Substring(2, frame.Length - 3);
                        ArvigoFirmwareCorrect = true;
                    }
                    else if (frame.StartsWith("!") && frame.EndsWith("]"))
                    {
                        // Strips the leading "!" and trailing "]", so "!a|b]" gives "a|b". A frame
                        // with any field count other than 61 is dropped.
                        string[] fields = frame.Substring(1, frame.Length - 2).Split('|');
                        if (fields.Length == 61)
                            this.Dispatcher.BeginInvoke(new Action(() => ReadSettingsFrame(fields)));
                    }
                }
                // Re-arms the loop only after the received text has been consumed, so RecBuffer is
                // not overwritten while it is being read.
                _clientSocket.BeginReceive(RecBuffer, 0, RecBuffer.Length, SocketFlags.None, new AsyncCallback(ReceiveCallback), null);
            }
            catch (Exception)
            {
                //the connection was closed by the tool
                ConfigContent.Clear();
            }
        }

        //Adds received text to content, whose last item is what came after the last end character,
        //and returns the parts that this text completed
        private static IEnumerable<string> CompleteParts(List<string> content, string received, char end)
        {
            // Example: content ["ab"] with received "c\rde" splits "abc\rde" into ["abc", "de"],
            // content becomes ["abc", "de"], and "abc" is returned. If received ends with the end
            // character, the tail is "" and stays as the last item.
            string[] parts = (content.LastOrDefault() + received).Split(end);
            if (content.Count > 0)
                content.RemoveAt(content.Count - 1);
            content.AddRange(parts);
            // The last part is always excluded from the result, because no end character has
            // followed it yet.
            return parts.Take(parts.Length - 1);
        }

        //The DSP's IP is the xPico's tunnel 1, connect host 1, set on its command line
        private void StartTcpConnectionXpico()
        {
            // "show" only reads the current setting. When SendingDspIp is set, this becomes the
            // new address followed by "write" on a separate line.
            string XpicoCommand = "show";
            if (SendingDspIp)
            {
                IPAddress NewDspIp;
                // IPAddress.TryParse also accepts forms with fewer dotted parts, so the text must
                // also split into exactly four parts.
                if (!IPAddress.TryParse(TxtBx_IpAddDsp.Text, out NewDspIp) || TxtBx_IpAddDsp.Text.Split('.').Length != 4)
                {
                    SendingDspIp = false;
                    MessageBox.Show(TxtBx_IpAddDsp.Text + " Check the entered DSP IP Address.");
                    return;
                }
                // IPAddress.ToString gives the dotted four-part form, whatever spacing or format
                // the text box had.
                XpicoCommand = "address " + NewDspIp + "\r\nwrite";
            }
            DspIpConfigContent.Clear();
            try
            {
                _clientSocketXpico = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp);
                if (HasMultiNic == true)
                    _clientSocketXpico.Bind(new IPEndPoint(SelectedNic, 0));
                // All command lines go out in one send, each ending in CR LF, in the order the
                // device's command line expects them.
                byte[] byData = Encoding.ASCII.GetBytes("enable\r\ntunnel 1\r\nconnect\r\nhost 1\r\n" + XpicoCommand + "\r\n");
                // The command bytes travel as the async state, so ConnectCallbackXpico can send
                // them once the link is up.
                _clientSocketXpico.BeginConnect(new IPEndPoint(IPAddress.Parse(ConnectToArvigoIp), 23), new AsyncCallback(ConnectCallbackXpico), byData);
            }
            catch (Exception)
            {
                SendingDspIp = false;
                MessageBox.Show("Connection could not be established. Check selected NIC and try it again.");
            }
        }

        private void ConnectCallbackXpico(IAsyncResult AR)
        {
            try
            {
                _clientSocketXpico.EndConnect(AR);
                Tcp1ConnectionEstablishedXpico = true;
                RecBufferXpico = new byte[_clientSocketXpico.ReceiveBufferSize];
                // Receiving is armed before sending, so the device's reply is read however quickly
                // it arrives.
                _clientSocketXpico.BeginReceive(RecBufferXpico, 0, RecBufferXpico.Length, SocketFlags.None, new AsyncCallback(ReceiveCallbackXpico), null);
                byte[] byData = (byte[])AR.AsyncState;
                _clientSocketXpico.BeginSend(byData, 0, byData.Length, SocketFlags.None, new AsyncCallback(SendCallbackXpico), null);
            }
            catch (Exception)
            {
                Tcp1ConnectionEstablishedXpico = false;
                SendingDspIp = false;
                _clientSocketXpico.Close();
                this.Dispatcher.BeginInvoke(new Action(() => MessageBox.Show("Connection could not be established. Check selected NIC and try it again.")));
            }
        }

        /// <summary>
        /// Ignores send failures; a failed write shows up as the socket closing or the timer ending
        /// the link.
        /// </summary>
        private void SendCallbackXpico(IAsyncResult AR)
        {
            try
            {
                _clientSocketXpico.EndSend(AR);
                if (SendingDspIp)
                {
                    //the set lines are out: the xPico ends the connection when it has read them
                    SendingDspIp = false;
                    _clientSocketXpico.Shutdown(SocketShutdown.Send);
                }
            }
            catch (Exception)
            {
            }
        }

        private void ReceiveCallbackXpico(IAsyncResult AR)
        {
            try
            {
                int received = _clientSocketXpico.EndReceive(AR);
                // Zero bytes means the device ended the connection, as it does after a write, so
                // the socket is closed and the loop stops.
                if (received == 0)
                {
                    Tcp1ConnectionEstablishedXpico = false;
                    _clientSocketXpico.Close();
                    return;
                }
                foreach (string line in CompleteParts(DspIpConfigContent, Encoding.ASCII.GetString(RecBufferXpico, 0, received), '\n'))
                {
                    // Matches "Address", optional spaces, a colon and four dotted digit groups
                    // anywhere in the line. The groups are not range-checked, and every matching
                    // line overwrites the previous value.
                    Match address = Regex.Match(line, @"Address\s*:\s*(\d+\.\d+\.\d+\.\d+)");
                    if (address.Success)
                    {
                        // ARVIGO.DspIpAddress is set on this callback thread; the text box and
                        // button are changed on the UI thread.
                        ARVIGO.DspIpAddress = address.Groups[1].Value;
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            TxtBx_IpAddDsp.Text = address.Groups[1].Value;
                            Btn_SetDspIP.IsEnabled = true;
                        }));
                    }
                }
                // Re-arms only after the lines from this read are handled, the same pattern as
                // ReceiveCallback.
                _clientSocketXpico.BeginReceive(RecBufferXpico, 0, RecBufferXpico.Length, SocketFlags.None, new AsyncCallback(ReceiveCallbackXpico), null);
            }
            catch (Exception)
            {
                //the connection was closed by the tool
            }
        }

        //Closes the connection to the xPico a few seconds after the last call
        private void SetTimer()
        {
            // The timer is static and created on the first call. AutoReset false makes it fire
            // once, and Stop then Start restarts the 3000 ms countdown, so each call pushes the
            // close further back.
            if (Tcp1Timer == null)
            {
                Tcp1Timer = new System.Timers.Timer(3000);
                Tcp1Timer.Elapsed += Tcp1Timer_Elapsed;
                Tcp1Timer.AutoReset = false;
            }
            Tcp1Timer.Stop();
            Tcp1Timer.Start();
        }

        /// <summary>
        /// Runs on a thread-pool thread. Shutdown is only called while the link is marked
        /// established, and Close is called in every case.
        /// </summary>
        private void Tcp1Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (Tcp1ConnectionEstablishedXpico)
            {
                Tcp1ConnectionEstablishedXpico = false;
                _clientSocketXpico.Shutdown(SocketShutdown.Both);
            }
            _clientSocketXpico.Close();
        }

        //An ARVIGO of the system, by its number and name
        public class ARVIGO_Count
        {
            public ARVIGO_Count(int number, string name)
            {
            }
        }
    }
}
