/*
 * Declares, within the MainWindow window class, the shared pieces for an asynchronous socket
 * exchange and the bindable device model. Three static ManualResetEvent objects let a waiting
 * thread block until the connect, send and receive steps each signal completion. StateObject
 * carries the socket, a fixed 256-byte buffer and the accumulated text from one receive callback
 * to the next. ARVIGO_device holds device settings as properties; almost every setter stores the
 * value in its backing field and then calls NotifyPropertyChanged with the property's own name, so
 * WPF bindings refresh. The static regex is shared by every window instance.
 */
using System;
using System.Text;
using System.CodeDom;
using System.Windows;
using System.Windows.Controls;
using System.Net.Sockets;
using System.Threading;
using System.Net.NetworkInformation;
using System.Windows.Media.Animation;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Text.RegularExpressions;

namespace SelvoLia
{
    /// <summary>
    /// Interaktionslogik für MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        // ManualResetEvent instances signal completion.   
        static ManualResetEvent connectDone = new ManualResetEvent(false);
        /// <summary>
        /// Each event starts unsignaled (false), so WaitOne blocks until Set is called. A
        /// ManualResetEvent stays signaled after Set, so a second exchange must call Reset first or
        /// its wait returns at once. Because these fields are static, every MainWindow instance
        /// shares the same three events.
        /// </summary>
        static ManualResetEvent sendDone = new ManualResetEvent(false);
        /// <summary>
        /// Signals that the receive step is done, which is the last of the three steps in a
        /// connect, send, receive sequence.
        /// </summary>
        static ManualResetEvent receiveDone = new ManualResetEvent(false);

        /// <summary>
        /// Matches any run of one or more characters outside the ASCII digits 0 to 9. For example,
        /// IsMatch("12a") is true, IsMatch("123") is false and IsMatch("") is false. A true result
        /// therefore means the input holds at least one non-digit.
        /// </summary>
        private static readonly Regex _regex = new Regex("[^0-9]+");
        /// <summary>
        /// Passed as the async state so a receive callback can reach the socket and buffer. Each
        /// read fills at most BufferSize bytes, and sb gathers the decoded text across reads,
        /// because one reply can arrive in several chunks.
        /// </summary>
        public class StateObject
        {
            // Client socket.  
            public Socket workSocket = null;
            // Size of receive buffer.  
            public const int BufferSize = 256;
            // Receive buffer.  
            public byte[] buffer = new byte[BufferSize];
            // Received data string.  
            public StringBuilder sb = new StringBuilder();
        }


        [Serializable]
        public partial class ARVIGO_device : INotifyPropertyChanged
        {
            /// <summary>
            /// The setter only stores the value and raises no change notification, so a bound view
            /// keeps showing the old address until it rereads the property.
            /// </summary>
            public string MacAddress // mac address of the selected nic
            {
                get { return _MacAddress; }
                set { _MacAddress = value; }
            }
            /// <summary>
            /// The string passed to NotifyPropertyChanged must match the property name exactly.
            /// With a mismatched name, WPF treats the event as belonging to another property and
            /// the bound control does not update.
            /// </summary>
            public string FirmwareVersion
            {
                get { return _FirmwareVersion; }
                set
                {
                    // The field is assigned before the notification is raised, so any handler that
                    // reads FirmwareVersion during the event already sees the new value.
                    _FirmwareVersion = value;
                    NotifyPropertyChanged("FirmwareVersion");
                }
            }
            public string TcpConStatus
            {
                get { return _TcpConStatus; }
                set
                {
                    _TcpConStatus = value;
                    NotifyPropertyChanged("TcpConStatus");
                }
            }

            /// <summary>
            /// The int backing field defaults to 0 until the setter is first called, so bindings
            /// read 0 before any type is assigned.
            /// </summary>
            public int ARVIGO_rTyp
            {
                get { return _ARVIGO_rTyp; }
                set
                {
                    _ARVIGO_rTyp = value;
                    NotifyPropertyChanged("ARVIGO_rTyp");
                }
            }
            /// <summary>
            /// default(Visibility) is Visible (enum value 0), so this tab is shown until a setter
            /// assigns Hidden or Collapsed. The same holds for every Visibility property here.
            /// </summary>
            public System.Windows.Visibility ARVIGO_rTyp_Tab_1to8_visibility
            {
                get { return _ARVIGO_1to8_Tab; }
                set
                {
                    _ARVIGO_1to8_Tab = value;
                    NotifyPropertyChanged("ARVIGO_rTyp_Tab_1to8_visibility");
                }
            }
            /// <summary>
            /// The 9to12 and 9to16 properties use separate fields, so both can be Visible at the
            /// same time. Nothing in this class ties one range to the other.
            /// </summary>
            public System.Windows.Visibility ARVIGO_rTyp_Tab_9to12_visibility
            {
                get { return _ARVIGO_9to12_Tab; }
                set
                {
                    _ARVIGO_9to12_Tab = value;
                    NotifyPropertyChanged("ARVIGO_rTyp_Tab_9to12_visibility");
                }
            }
            /// <summary>
            /// Like the 9to12 property above, this property is independent, so any rule that shows
            /// only one of the overlapping ranges has to be applied by whoever sets them.
            /// </summary>
            public System.Windows.Visibility ARVIGO_rTyp_Tab_9to16_visibility
            {
                get { return _ARVIGO_9to16_Tab; }
                set
                {
                    _ARVIGO_9to16_Tab = value;
                    NotifyPropertyChanged("ARVIGO_rTyp_Tab_9to16_visibility");
                }
            }
            public System.Windows.Visibility ARVIGO_rTyp_Tab_17to20_visibility
            {
                get { return _ARVIGO_17to20_Tab; }
                set
                {
                    _ARVIGO_17to20_Tab = value;
                    NotifyPropertyChanged("ARVIGO_rTyp_Tab_17to20_visibility");
                }
            }

            /// <summary>
            /// Raises a notification for Button_Visibility only. Nothing here changes
            /// Fader_Visibility when this value changes.
            /// </summary>
            public System.Windows.Visibility Button_Visibility
            {
                get { return _Button_Visibility; }
                set
                {
                    _Button_Visibility = value;
                    NotifyPropertyChanged("Button_Visibility");
                }
            }

            public System.Windows.Visibility Fader_Visibility
            {
                get { return _Fader_Visibility; }
                set
                {
                    _Fader_Visibility = value;
                    NotifyPropertyChanged("Fader_Visibility");
                }
            }
            /// <summary>
            /// The bool field defaults to false, so a binding to a tab's IsSelected reads it as
            /// unselected until it is set.
            /// </summary>
            public bool TabItm_SelectFader1to8
            {
                get { return _TabItm_SelectFader1to8; }
                set
                {
                    _TabItm_SelectFader1to8 = value;
                    NotifyPropertyChanged("TabItm_SelectFader1to8");
                }
            }

            /// <summary>
            /// The value is stored as given, with no range check against the number of faders.
            /// </summary>
            public int ARVIGO_SelectFader
            {
                get { return _ARVIGO_SelectFader; }
                set
                {
                    _ARVIGO_SelectFader = value;
                    NotifyPropertyChanged("ARVIGO_SelectFader");
                }
            }

            /// <summary>
            /// Any int is accepted. The meaning of each value is decided by whatever reads this
            /// property.
            /// </summary>
            public int ARVIGO_ControlCurve
            {
                get { return _ARVIGO_ControlCurve; }
                set
                {
                    _ARVIGO_ControlCurve = value;
                    NotifyPropertyChanged("ARVIGO_ControlCurve");
                }
            }

            /// <summary>
            /// Same notify-after-store pattern as the other int properties. It defaults to 0.
            /// </summary>
            public int ARVIGO_DspPlatform
            {
                get { return _ARVIGO_DspPlatform; }
                set
                {
                    _ARVIGO_DspPlatform = value;
                    NotifyPropertyChanged("ARVIGO_DspPlatform");
                }
            }

            /// <summary>
            /// The address is kept as plain text with no parsing or format validation, so an
            /// invalid entry is stored and announced unchanged.
            /// </summary>
            public string DspIpAddress
            {
                get { return _DspIpAddress; }
                set
                {
                    _DspIpAddress = value;
                    NotifyPropertyChanged("DspIpAddress");
                }
            }

            /// <summary>
            /// This string field starts as null, not empty, until the setter is called.
            /// </summary>
            public string ARVIGO_FaderBlock
            {
                get { return _ARVIGO_FaderBlock; }
                set
                {
                    _ARVIGO_FaderBlock = value;
                    NotifyPropertyChanged("ARVIGO_FaderBlock");
                }
            }

            /// <summary>
            /// The per-fader type properties from 1 to 16 all follow one pattern: each has its own
            /// backing field and its own notification name. Adding a fader means adding both the
            /// property and its matching field, with the name copied exactly.
            /// </summary>
            public string ARVIGO_Fader_1_Typ
            {
                get { return _ARVIGO_Fader_1_Typ; }
                set
                {
                    _ARVIGO_Fader_1_Typ = value;
                    NotifyPropertyChanged("ARVIGO_Fader_1_Typ");
                }
            }
            public string ARVIGO_Fader_2_Typ
            {
                get { return _ARVIGO_Fader_2_Typ; }
                set
                {
                    _ARVIGO_Fader_2_Typ = value;
                    NotifyPropertyChanged("ARVIGO_Fader_2_Typ");
                }
            }
            public string ARVIGO_Fader_3_Typ
            {
                get { return _ARVIGO_Fader_3_Typ; }
                set
                {
                    // Both statements sit on one line but run in the same store-then-notify order
                    // as the other setters.
                    _ARVIGO_Fader_3_Typ = value; NotifyPropertyChanged("ARVIGO_Fader_3_Typ");
                }
            }
            public string ARVIGO_Fader_4_Typ
            {
                get { return _ARVIGO_Fader_4_Typ; }
                set
                {
                    _ARVIGO_Fader_4_Typ = value;
                    NotifyPropertyChanged("ARVIGO_Fader_4_Typ");
                }
            }
            public string ARVIGO_Fader_5_Typ
            {
                get { return _ARVIGO_Fader_5_Typ; }
                set
                {
                    _ARVIGO_Fader_5_Typ = value;
                    NotifyPropertyChanged("ARVIGO_Fader_5_Typ");
                }
            }
            public string ARVIGO_Fader_6_Typ
            {
                get { return _ARVIGO_Fader_6_Typ; }
                set
                {
                    _ARVIGO_Fader_6_Typ = value;
                    NotifyPropertyChanged("ARVIGO_Fader_6_Typ");
                }
            }
            public string ARVIGO_Fader_7_Typ
            {
                get { return _ARVIGO_Fader_7_Typ; }
                set
                {
                    _ARVIGO_Fader_7_Typ = value;
                    NotifyPropertyChanged("ARVIGO_Fader_7_Typ");
                }
            }
            public string ARVIGO_Fader_8_Typ
            {
                get { return _ARVIGO_Fader_8_Typ; }
                set
                {
                    _ARVIGO_Fader_8_Typ = value;
                    NotifyPropertyChanged("ARVIGO_Fader_8_Typ");
                }
            }
            /// <summary>
            /// Faders 9 to 16 match the 1to8 pattern. Their visibility as a group is controlled
            /// through the 9to12 and 9to16 tab properties.
            /// </summary>
            public string ARVIGO_Fader_9_Typ
            {
                get { return _ARVIGO_Fader_9_Typ; }
                set
                {
                    _ARVIGO_Fader_9_Typ = value;
                    NotifyPropertyChanged("ARVIGO_Fader_9_Typ");
                }
            }
            public string ARVIGO_Fader_10_Typ
            {
                get { return _ARVIGO_Fader_10_Typ; }
                set
                {
                    _ARVIGO_Fader_10_Typ = value;
                    NotifyPropertyChanged("ARVIGO_Fader_10_Typ");
                }
            }
            public string ARVIGO_Fader_11_Typ
            {
                get { return _ARVIGO_Fader_11_Typ; }
                set
                {
                    _ARVIGO_Fader_11_Typ = value;
                    NotifyPropertyChanged("ARVIGO_Fader_11_Typ");
                }
            }
            public string ARVIGO_Fader_12_Typ
            {
                get { return _ARVIGO_Fader_12_Typ; }
                set
                {
                    _ARVIGO_Fader_12_Typ = value;
                    NotifyPropertyChanged("ARVIGO_Fader_12_Typ");
                }
            }
            public string ARVIGO_Fader_13_Typ
            {
                get { return _ARVIGO_Fader_13_Typ; }
                set
                {
                    _ARVIGO_Fader_13_Typ = value;
                    NotifyPropertyChanged("ARVIGO_Fader_13_Typ");
                }
            }
            public string ARVIGO_Fader_14_Typ
            {
                get { return _ARVIGO_Fader_14_Typ; }
                set
                {
                    _ARVIGO_Fader_14_Typ = value;
                    NotifyPropertyChanged("ARVIGO_Fader_14_Typ");
                }
            }
            public string ARVIGO_Fader_15_Typ
            {
                get { return _ARVIGO_Fader_15_Typ; }
                set
                {
                    _ARVIGO_Fader_15_Typ = value;
                    NotifyPropertyChanged("ARVIGO_Fader_15_Typ");
                }
            }
            /// <summary>
            /// This is the last of the per-fader type properties. Type values for faders 17 to 20
            /// exist only as the fields declared below.
            /// </summary>
            public string ARVIGO_Fader_16_Typ
            {
                get { return _ARVIGO_Fader_16_Typ; }
                set
                {
                    _ARVIGO_Fader_16_Typ = value;
                    NotifyPropertyChanged("ARVIGO_Fader_16_Typ");
                }
            }

            /// <summary>
            /// Instance fields without initializers start at their defaults: null for strings and 0
            /// for ints. Because the class is marked [Serializable], runtime binary serialization
            /// includes these private fields, not just the public properties.
            /// </summary>
            string _MacAddress;
            string _FirmwareVersion;
            string _TcpConStatus;
            int _ARVIGO_rTyp;
            int _ARVIGO_SelectFader;
            int _ARVIGO_ControlCurve;
            int _ARVIGO_DspPlatform;
            string _DspIpAddress;
            string _ARVIGO_FaderBlock;
            string _ARVIGO_FwVersion;
            /// <summary>
            /// Each Visibility field starts as Visible, because that is the enum's zero value.
            /// </summary>
            System.Windows.Visibility _ARVIGO_1to8_Tab;
            System.Windows.Visibility _ARVIGO_9to12_Tab;
            System.Windows.Visibility _ARVIGO_9to16_Tab;
            System.Windows.Visibility _ARVIGO_17to20_Tab;
            System.Windows.Visibility _Button_Visibility;
            System.Windows.Visibility _Fader_Visibility;
            /// <summary>
            /// Starts false, the bool default.
            /// </summary>
            bool _TabItm_SelectFader1to8;


            /// <summary>
            /// All twenty fader type fields begin as null. A consumer should not assume they hold
            /// an empty string.
            /// </summary>
            string _ARVIGO_Fader_1_Typ;
            string _ARVIGO_Fader_2_Typ;
            string _ARVIGO_Fader_3_Typ;
            string _ARVIGO_Fader_4_Typ;
            string _ARVIGO_Fader_5_Typ;
            string _ARVIGO_Fader_6_Typ;
            string _ARVIGO_Fader_7_Typ;
            string _ARVIGO_Fader_8_Typ;
            string _ARVIGO_Fader_9_Typ;
            string _ARVIGO_Fader_10_Typ;
            string _ARVIGO_Fader_11_Typ;
            string _ARVIGO_Fader_12_Typ;
            string _ARVIGO_Fader_13_Typ;
            string _ARVIGO_Fader_14_Typ;
            string _ARVIGO_Fader_15_Typ;
            string _ARVIGO_Fader_16_Typ;
            /// <summary>
            /// These fields are set only by code outside this declaration, so they remain null
            /// unless something assigns them.
            /// </summary>
            string _ARVIGO_Fader_17_Typ;
            string _ARVIGO_Fader_18_Typ;
            string _ARVIGO_Fader_19_Typ;
            string _ARVIGO_Fader_20_Typ;
          
            /// <summary>
            /// Unlike the other string fields, the four button type fields are initialized to an
            /// empty string, so reading them never yields null before assignment.
            /// </summary>
            string _ARVIGO_Button_1_Typ = "";
            string _ARVIGO_Button_2_Typ = "";
            string _ARVIGO_Button_3_Typ = "";
            string _ARVIGO_Button_4_Typ = "";
            /// <summary>
            /// The logic button fields have no initializer, so they start as null.
            /// </summary>
            string _ARVIGO_LogicButton1;
            string _ARVIGO_LogicButton2;
            string _ARVIGO_LogicButton3;
            string _ARVIGO_LogicButton4;

        }
    }
}
