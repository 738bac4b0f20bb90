/*
 * Holds one device object's settings for each control as properties that WPF views can bind to.
 * Every property here works the same way: the getter returns a private field, and the setter
 * overwrites that field and then raises PropertyChanged with the property's own name through
 * NotifyPropertyChanged. Setters do no validation, no conversion and no equality check, so each
 * assignment produces exactly one notification, even when the value has not changed. The groups
 * cover fader and button type text, button, LED-time and fader flags, LED timing and on/off
 * integers, fader range values, tags for buttons, the LED and faders, and fader modes. Data goes
 * in through the setters and comes out through the getters and the PropertyChanged event; the
 * shown code does not talk to the hardware directly.
 */
using System.ComponentModel;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace SelvoLia
{
    public partial class MainWindow : Window
    {
         public partial class ARVIGO_device : INotifyPropertyChanged
        {
            /// <summary>
            /// Type text for fader 17. The type properties here cover faders 17 to 20 and buttons 1
            /// to 4. The setter keeps any string it is given, including null or empty, and does not
            /// compare it with a list of allowed values.
            /// </summary>
            public string ARVIGO_Fader_17_Typ
            {
                // Returns the same string reference that was last assigned, without trimming or
                // changing it.
                get { return _ARVIGO_Fader_17_Typ; }
                set
                {
                    // The value is stored before the event is raised. A handler that reads
                    // ARVIGO_Fader_17_Typ while handling the event therefore sees the new string
                    // and not the old one. Swapping these two lines would make listeners refresh
                    // to the stale value.
                    _ARVIGO_Fader_17_Typ = value;
                    // The literal must match the property name exactly, because WPF bindings match
                    // on this string. A typo would raise no error, and bound controls would keep
                    // showing the old value.
                    NotifyPropertyChanged("ARVIGO_Fader_17_Typ");
                }
            }

            /// <summary>
            /// Same pattern as fader 17. The setter never compares the old and new values, so
            /// assigning the same string twice still raises two events.
            /// </summary>
            public string ARVIGO_Fader_18_Typ
            {
                get { return _ARVIGO_Fader_18_Typ; }
                set
                {
                    // For example, setting "A" and then "A" again stores "A" both times.
                    _ARVIGO_Fader_18_Typ = value;
                    // Continuing that example, PropertyChanged("ARVIGO_Fader_18_Typ") is raised
                    // twice, once per assignment. A two-way binding that writes back an unchanged
                    // value therefore still causes a notification.
                    NotifyPropertyChanged("ARVIGO_Fader_18_Typ");
                }
            }

            /// <summary>
            /// Null is accepted and stored as it is. Listeners then read null through the getter,
            /// so anything that consumes this value has to handle that case.
            /// </summary>
            public string ARVIGO_Fader_19_Typ
            {
                get { return _ARVIGO_Fader_19_Typ; }
                set
                {
                    // The field assignment cannot fail, so the new value is always in place before
                    // any handler runs.
                    _ARVIGO_Fader_19_Typ = value;
                    // Handlers run synchronously inside this call. If one of them throws, the
                    // exception leaves the setter, and the field already holds the new value.
                    NotifyPropertyChanged("ARVIGO_Fader_19_Typ");
                }
            }

            /// <summary>
            /// Last of the four fader type properties here. Like the others, it keeps any string
            /// and checks nothing.
            /// </summary>
            public string ARVIGO_Fader_20_Typ
            {
                get { return _ARVIGO_Fader_20_Typ; }
                set
                {
                    _ARVIGO_Fader_20_Typ = value;
                    // Only this one name is raised. No other property is notified when fader 20's
                    // type changes.
                    NotifyPropertyChanged("ARVIGO_Fader_20_Typ");
                }
            }


            /// <summary>
            /// Button counterpart of the fader type properties, for buttons 1 to 4. It works the
            /// same way, with no validation and one event per assignment.
            /// </summary>
            public string ARVIGO_Button_1_Typ
            {
                get { return _ARVIGO_Button_1_Typ; }
                set
                {
                    _ARVIGO_Button_1_Typ = value;
                    // Only "ARVIGO_Button_1_Typ" is raised. Related members such as Btn1active or
                    // TagArvigoButton1 are not notified with it, so a view that shows several of
                    // them binds to each one.
                    NotifyPropertyChanged("ARVIGO_Button_1_Typ");
                }
            }

            /// <summary>
            /// Button 2 type. It is stored and raised independently of the other three buttons.
            /// </summary>
            public string ARVIGO_Button_2_Typ
            {
                get { return _ARVIGO_Button_2_Typ; }
                set
                {
                    // Overwrites the previous text for button 2, whatever it was, including a
                    // previous null.
                    _ARVIGO_Button_2_Typ = value;
                    NotifyPropertyChanged("ARVIGO_Button_2_Typ");
                }
            }

            /// <summary>
            /// Button 3 type. It has the same store-then-notify order as every other setter here.
            /// </summary>
            public string ARVIGO_Button_3_Typ
            {
                get { return _ARVIGO_Button_3_Typ; }
                set
                {
                    _ARVIGO_Button_3_Typ = value;
                    // The event's sender is this object, so a handler shared by several device
                    // instances can tell which one changed.
                    NotifyPropertyChanged("ARVIGO_Button_3_Typ");
                }
            }

            /// <summary>
            /// Button 4 type, the last of the button type properties here.
            /// </summary>
            public string ARVIGO_Button_4_Typ
            {
                get { return _ARVIGO_Button_4_Typ; }
                set
                {
                    _ARVIGO_Button_4_Typ = value;
                    // If nothing has subscribed, the event has no handlers and this call returns
                    // without doing anything.
                    NotifyPropertyChanged("ARVIGO_Button_4_Typ");
                }
            }
            //Button1
            public bool Btn1active
            {
                // Returns the flag from _Btn1active. That field has no initializer, so it reads
                // false until something assigns it.
                get { return _Btn1active; }
                set
                {
                    // Assigning false when the flag is already false still goes on to raise the
                    // event below.
                    _Btn1active = value;
                    // Raised even when the value has not changed. Setting Btn1active = true twice
                    // therefore produces two notifications.
                    NotifyPropertyChanged("Btn1active");
                }
            }
            //Button2
            public bool Btn2active
            {
                // Button 2 flag. It is independent of the other button flags, so setting
                // Btn2active never changes Btn1active, Btn3active or Btn4active.
                get { return _Btn2active; }
                set
                {
                    _Btn2active = value;
                    // Notifies under "Btn2active" only. The button 2 type and tag are left as they
                    // are and are not re-raised.
                    NotifyPropertyChanged("Btn2active");
                }
            }
            //Button3
            public bool Btn3active
            {
                // Button 3 flag, false until assigned.
                get { return _Btn3active; }
                set
                {
                    _Btn3active = value;
                    // Sent synchronously to every subscriber before the setter returns.
                    NotifyPropertyChanged("Btn3active");
                }
            }
            //Button4
            public bool Btn4active
            {
                // Button 4 flag, the last of the four button flags.
                get { return _Btn4active; }
                set
                {
                    _Btn4active = value;
                    // Same event pattern. The string literal is what bindings key on for this
                    // flag.
                    NotifyPropertyChanged("Btn4active");
                }
            }

            /// <summary>
            /// Flag for LED 1's timing. Toggling it neither changes nor notifies
            /// ARVIGO_Led_1_On_Time, so a view that depends on both values binds to each of them.
            /// </summary>
            public bool LedTime1active
            {
                get { return _LedTime1active; }
                set
                {
                    // Stored without any check against the LED's on-time value. For example, the
                    // flag can be true while the time is still 0.
                    _LedTime1active = value;
                    // Raises only "LedTime1active". Dependent values are not re-raised.
                    NotifyPropertyChanged("LedTime1active");
                }
            }

            /// <summary>
            /// Flag for LED 2's timing, independent of the flags for the other LEDs.
            /// </summary>
            public bool LedTime2active
            {
                get { return _LedTime2active; }
                set
                {
                    _LedTime2active = value;
                    // Every assignment raises this event, whether or not the flag changed.
                    NotifyPropertyChanged("LedTime2active");
                }
            }

            /// <summary>
            /// Flag for LED 3's timing.
            /// </summary>
            public bool LedTime3active
            {
                get { return _LedTime3active; }
                set
                {
                    _LedTime3active = value;
                    // The handlers run before control returns to the code that set the flag.
                    NotifyPropertyChanged("LedTime3active");
                }
            }

            /// <summary>
            /// Flag for LED 4's timing, the last of the four.
            /// </summary>
            public bool LedTime4active
            {
                get { return _LedTime4active; }
                set
                {
                    _LedTime4active = value;
                    // Same notification rule as the other flags.
                    NotifyPropertyChanged("LedTime4active");
                }
            }

            /// <summary>
            /// Any int is stored, including 0 and negative values. There is no range check, so a
            /// value such as -1 or int.MaxValue reaches the getter and listeners unchanged.
            /// </summary>
            public int ARVIGO_Led_1_On_Time
            {
                // Returns 0 until assigned, because the backing field has no initializer.
                get { return _ARVIGO_Led_1_On_Time; }
                set
                {
                    // No units or clamping are applied here. The value is stored exactly as it was
                    // passed in.
                    _ARVIGO_Led_1_On_Time = value;
                    // For example, setting 500 stores 500 and raises "ARVIGO_Led_1_On_Time" once.
                    // Setting 500 again raises it once more.
                    NotifyPropertyChanged("ARVIGO_Led_1_On_Time");
                }
            }

            /// <summary>
            /// On-time value for LED 2. It is not linked to LedTime2active or to LED 2's On and Off
            /// values.
            /// </summary>
            public int ARVIGO_Led_2_On_Time
            {
                get { return _ARVIGO_Led_2_On_Time; }
                set
                {
                    _ARVIGO_Led_2_On_Time = value;
                    // Notifies under LED 2's own name only.
                    NotifyPropertyChanged("ARVIGO_Led_2_On_Time");
                }
            }

            /// <summary>
            /// On-time value for LED 3. Like the others, it accepts the whole int range.
            /// </summary>
            public int ARVIGO_Led_3_On_Time
            {
                get { return _ARVIGO_Led_3_On_Time; }
                set
                {
                    _ARVIGO_Led_3_On_Time = value;
                    // Raised after the new value is stored, so listeners read the updated number.
                    NotifyPropertyChanged("ARVIGO_Led_3_On_Time");
                }
            }

            /// <summary>
            /// On-time value for LED 4.
            /// </summary>
            public int ARVIGO_Led_4_On_Time
            {
                get { return _ARVIGO_Led_4_On_Time; }
                set
                {
                    _ARVIGO_Led_4_On_Time = value;
                    // Same event pattern as the other LED time properties.
                    NotifyPropertyChanged("ARVIGO_Led_4_On_Time");
                }
            }

            /// <summary>
            /// One of twenty independent fader flags. Setting one never affects another:
            /// Fader1active = true leaves Fader2active at whatever value it already had.
            /// </summary>
            public bool Fader1active
            {
                // Returns false until assigned.
                get { return _Fader1active; }
                set
                {
                    _Fader1active = value;
                    // Raises "Fader1active" only. The fader's tag, range and mode are not notified
                    // with it.
                    NotifyPropertyChanged("Fader1active");
                }
            }
            /// <summary>
            /// Fader 2 flag.
            /// </summary>
            public bool Fader2active
            {
                get { return _Fader2active; }
                set
                {
                    _Fader2active = value;
                    // The name string must stay in step with the property name if the property is
                    // ever renamed.
                    NotifyPropertyChanged("Fader2active");
                }
            }
            /// <summary>
            /// Fader 3 flag.
            /// </summary>
            public bool Fader3active
            {
                get { return _Fader3active; }
                set
                {
                    _Fader3active = value;
                    NotifyPropertyChanged("Fader3active");
                }
            }
            /// <summary>
            /// Fader 4 flag.
            /// </summary>
            public bool Fader4active
            {
                get { return _Fader4active; }
                set
                {
                    _Fader4active = value;
                    NotifyPropertyChanged("Fader4active");
                }
            }
            /// <summary>
            /// Fader 5 flag.
            /// </summary>
            public bool Fader5active
            {
                get { return _Fader5active; }
                set
                {
                    _Fader5active = value;
                    NotifyPropertyChanged("Fader5active");
                }
            }

            /// <summary>
            /// Fader 6 flag.
            /// </summary>
            public bool Fader6active
            {
                get { return _Fader6active; }
                set
                {
                    _Fader6active = value;
                    NotifyPropertyChanged("Fader6active");
                }
            }
            /// <summary>
            /// Fader 7 flag, the last fader that also has a mode property here.
            /// </summary>
            public bool Fader7active
            {
                get { return _Fader7active; }
                set
                {
                    _Fader7active = value;
                    NotifyPropertyChanged("Fader7active");
                }
            }
            /// <summary>
            /// Fader 8 flag. From here up to fader 20 there is no matching ARVIGO_ModeFader
            /// property.
            /// </summary>
            public bool Fader8active
            {
                get { return _Fader8active; }
                set
                {
                    _Fader8active = value;
                    NotifyPropertyChanged("Fader8active");
                }
            }
            /// <summary>
            /// Fader 9 flag.
            /// </summary>
            public bool Fader9active
            {
                get { return _Fader9active; }
                set
                {
                    _Fader9active = value;
                    NotifyPropertyChanged("Fader9active");
                }
            }
            /// <summary>
            /// Fader 10 flag.
            /// </summary>
            public bool Fader10active
            {
                get { return _Fader10active; }
                set
                {
                    _Fader10active = value;
                    NotifyPropertyChanged("Fader10active");
                }
            }

            /// <summary>
            /// Fader 11 flag.
            /// </summary>
            public bool Fader11active
            {
                get { return _Fader11active; }
                set
                {
                    _Fader11active = value;
                    NotifyPropertyChanged("Fader11active");
                }
            }
            /// <summary>
            /// Fader 12 flag.
            /// </summary>
            public bool Fader12active
            {
                get { return _Fader12active; }
                set
                {
                    _Fader12active = value;
                    NotifyPropertyChanged("Fader12active");
                }
            }
            /// <summary>
            /// Fader 13 flag.
            /// </summary>
            public bool Fader13active
            {
                get { return _Fader13active; }
                set
                {
                    _Fader13active = value;
                    NotifyPropertyChanged("Fader13active");
                }
            }
            /// <summary>
            /// Fader 14 flag.
            /// </summary>
            public bool Fader14active
            {
                get { return _Fader14active; }
                set
                {
                    _Fader14active = value;
                    NotifyPropertyChanged("Fader14active");
                }
            }
            /// <summary>
            /// Fader 15 flag.
            /// </summary>
            public bool Fader15active
            {
                get { return _Fader15active; }
                set
                {
                    _Fader15active = value;
                    NotifyPropertyChanged("Fader15active");
                }
            }
            /// <summary>
            /// Fader 16 flag.
            /// </summary>
            public bool Fader16active
            {
                get { return _Fader16active; }
                set
                {
                    _Fader16active = value;
                    NotifyPropertyChanged("Fader16active");
                }
            }
            /// <summary>
            /// Fader 17 flag. Faders 17 to 20 also have type properties, listed at the top of the
            /// class.
            /// </summary>
            public bool Fader17active
            {
                get { return _Fader17active; }
                set
                {
                    _Fader17active = value;
                    NotifyPropertyChanged("Fader17active");
                }
            }
            /// <summary>
            /// Fader 18 flag.
            /// </summary>
            public bool Fader18active
            {
                get { return _Fader18active; }
                set
                {
                    _Fader18active = value;
                    NotifyPropertyChanged("Fader18active");
                }
            }
            /// <summary>
            /// Fader 19 flag.
            /// </summary>
            public bool Fader19active
            {
                get { return _Fader19active; }
                set
                {
                    _Fader19active = value;
                    NotifyPropertyChanged("Fader19active");
                }
            }
            /// <summary>
            /// Fader 20 flag, the last of the twenty.
            /// </summary>
            public bool Fader20active
            {
                get { return _Fader20active; }
                set
                {
                    _Fader20active = value;
                    // Like every setter here, this raises the event even when the value is
                    // unchanged.
                    NotifyPropertyChanged("Fader20active");
                }
            }
            /// <summary>
            /// On value for LED 1. On and Off are two separate ints, and nothing keeps them in any
            /// order, so On = 10 with Off = 5 is stored exactly as given.
            /// </summary>
            public int ARVIGO_Led_1_On
            {
                get { return _ARVIGO_Led_1_On; }
                set
                {
                    // Assigning On does not update or notify ARVIGO_Led_1_Off.
                    _ARVIGO_Led_1_On = value;
                    NotifyPropertyChanged("ARVIGO_Led_1_On");
                }
            }
            /// <summary>
            /// Off value for LED 1. It is written independently of the On value.
            /// </summary>
            public int ARVIGO_Led_1_Off
            {
                get { return _ARVIGO_Led_1_Off; }
                set
                {
                    // Stored as given. Zero and negative numbers are kept.
                    _ARVIGO_Led_1_Off = value;
                    NotifyPropertyChanged("ARVIGO_Led_1_Off");
                }
            }
            /// <summary>
            /// On value for LED 2.
            /// </summary>
            public int ARVIGO_Led_2_On
            {
                get { return _ARVIGO_Led_2_On; }
                set
                {
                    _ARVIGO_Led_2_On = value;
                    NotifyPropertyChanged("ARVIGO_Led_2_On");
                }
            }
            /// <summary>
            /// Off value for LED 2.
            /// </summary>
            public int ARVIGO_Led_2_Off
            {
                get { return _ARVIGO_Led_2_Off; }
                set
                {
                    _ARVIGO_Led_2_Off = value;
                    NotifyPropertyChanged("ARVIGO_Led_2_Off");
                }
            }
            /// <summary>
            /// On value for LED 3.
            /// </summary>
            public int ARVIGO_Led_3_On
            {
                get { return _ARVIGO_Led_3_On; }
                set
                {
                    _ARVIGO_Led_3_On = value;
                    NotifyPropertyChanged("ARVIGO_Led_3_On");
                }
            }
            /// <summary>
            /// Off value for LED 3.
            /// </summary>
            public int ARVIGO_Led_3_Off
            {
                get { return _ARVIGO_Led_3_Off; }
                set
                {
                    _ARVIGO_Led_3_Off = value;
                    NotifyPropertyChanged("ARVIGO_Led_3_Off");
                }
            }
            /// <summary>
            /// On value for LED 4.
            /// </summary>
            public int ARVIGO_Led_4_On
            {
                get { return _ARVIGO_Led_4_On; }
                set
                {
                    _ARVIGO_Led_4_On = value;
                    NotifyPropertyChanged("ARVIGO_Led_4_On");
                }
            }
            /// <summary>
            /// Off value for LED 4.
            /// </summary>
            public int ARVIGO_Led_4_Off
            {
                get { return _ARVIGO_Led_4_Off; }
                set
                {
                    _ARVIGO_Led_4_Off = value;
                    // Same store-then-notify order, so handlers see the new Off value.
                    NotifyPropertyChanged("ARVIGO_Led_4_Off");
                }
            }

            /// <summary>
            /// An int kept separate from the string MaxValArvigoFader1. Assigning one never updates
            /// the other, so code that keeps them paired has to set both itself.
            /// </summary>
            public int OldMaxValArvigoFader1
            {
                // Returns 0 until assigned.
                get { return _OldMaxValArvigoFader1; }
                set
                {
                    // Stored without comparison to the current or new MaxValArvigoFader1 text.
                    _OldMaxValArvigoFader1 = value;
                    // Raises "OldMaxValArvigoFader1". A binding on MaxValArvigoFader1 is not
                    // refreshed by this call.
                    NotifyPropertyChanged("OldMaxValArvigoFader1");
                }
            }

            /// <summary>
            /// Int value for fader 2, same as for fader 1.
            /// </summary>
            public int OldMaxValArvigoFader2
            {
                get { return _OldMaxValArvigoFader2; }
                set
                {
                    _OldMaxValArvigoFader2 = value;
                    NotifyPropertyChanged("OldMaxValArvigoFader2");
                }
            }
            /// <summary>
            /// Int value for fader 3.
            /// </summary>
            public int OldMaxValArvigoFader3
            {
                get { return _OldMaxValArvigoFader3; }
                set
                {
                    _OldMaxValArvigoFader3 = value;
                    NotifyPropertyChanged("OldMaxValArvigoFader3");
                }
            }
            /// <summary>
            /// Int value for fader 4.
            /// </summary>
            public int OldMaxValArvigoFader4
            {
                get { return _OldMaxValArvigoFader4; }
                set
                {
                    _OldMaxValArvigoFader4 = value;
                    NotifyPropertyChanged("OldMaxValArvigoFader4");
                }
            }
            /// <summary>
            /// Int value for fader 5.
            /// </summary>
            public int OldMaxValArvigoFader5
            {
                get { return _OldMaxValArvigoFader5; }
                set
                {
                    _OldMaxValArvigoFader5 = value;
                    NotifyPropertyChanged("OldMaxValArvigoFader5");
                }
            }
            /// <summary>
            /// Int value for fader 6.
            /// </summary>
            public int OldMaxValArvigoFader6
            {
                get { return _OldMaxValArvigoFader6; }
                set
                {
                    _OldMaxValArvigoFader6 = value;
                    NotifyPropertyChanged("OldMaxValArvigoFader6");
                }
            }
            /// <summary>
            /// Int value for fader 7.
            /// </summary>
            public int OldMaxValArvigoFader7
            {
                get { return _OldMaxValArvigoFader7; }
                set
                {
                    _OldMaxValArvigoFader7 = value;
                    NotifyPropertyChanged("OldMaxValArvigoFader7");
                }
            }
            /// <summary>
            /// Int value for fader 8.
            /// </summary>
            public int OldMaxValArvigoFader8
            {
                get { return _OldMaxValArvigoFader8; }
                set
                {
                    _OldMaxValArvigoFader8 = value;
                    NotifyPropertyChanged("OldMaxValArvigoFader8");
                }
            }
            /// <summary>
            /// Int value for fader 9.
            /// </summary>
            public int OldMaxValArvigoFader9
            {
                get { return _OldMaxValArvigoFader9; }
                set
                {
                    _OldMaxValArvigoFader9 = value;
                    NotifyPropertyChanged("OldMaxValArvigoFader9");
                }
            }
            /// <summary>
            /// Int value for fader 10.
            /// </summary>
            public int OldMaxValArvigoFader10
            {
                get { return _OldMaxValArvigoFader10; }
                set
                {
                    _OldMaxValArvigoFader10 = value;
                    NotifyPropertyChanged("OldMaxValArvigoFader10");
                }
            }
            /// <summary>
            /// Int value for fader 11.
            /// </summary>
            public int OldMaxValArvigoFader11
            {
                get { return _OldMaxValArvigoFader11; }
                set
                {
                    _OldMaxValArvigoFader11 = value;
                    NotifyPropertyChanged("OldMaxValArvigoFader11");
                }
            }
            /// <summary>
            /// Int value for fader 12.
            /// </summary>
            public int OldMaxValArvigoFader12
            {
                get { return _OldMaxValArvigoFader12; }
                set
                {
                    _OldMaxValArvigoFader12 = value;
                    NotifyPropertyChanged("OldMaxValArvigoFader12");
                }
            }
            /// <summary>
            /// Int value for fader 13.
            /// </summary>
            public int OldMaxValArvigoFader13
            {
                get { return _OldMaxValArvigoFader13; }
                set
                {
                    _OldMaxValArvigoFader13 = value;
                    NotifyPropertyChanged("OldMaxValArvigoFader13");
                }
            }
            /// <summary>
            /// Int value for fader 14.
            /// </summary>
            public int OldMaxValArvigoFader14
            {
                get { return _OldMaxValArvigoFader14; }
                set
                {
                    _OldMaxValArvigoFader14 = value;
                    NotifyPropertyChanged("OldMaxValArvigoFader14");
                }
            }
            /// <summary>
            /// Int value for fader 15.
            /// </summary>
            public int OldMaxValArvigoFader15
            {
                get { return _OldMaxValArvigoFader15; }
                set
                {
                    _OldMaxValArvigoFader15 = value;
                    NotifyPropertyChanged("OldMaxValArvigoFader15");
                }
            }
            /// <summary>
            /// Int value for fader 16.
            /// </summary>
            public int OldMaxValArvigoFader16
            {
                get { return _OldMaxValArvigoFader16; }
                set
                {
                    _OldMaxValArvigoFader16 = value;
                    NotifyPropertyChanged("OldMaxValArvigoFader16");
                }
            }
            /// <summary>
            /// Int value for fader 17.
            /// </summary>
            public int OldMaxValArvigoFader17
            {
                get { return _OldMaxValArvigoFader17; }
                set
                {
                    _OldMaxValArvigoFader17 = value;
                    NotifyPropertyChanged("OldMaxValArvigoFader17");
                }
            }
            /// <summary>
            /// Int value for fader 18.
            /// </summary>
            public int OldMaxValArvigoFader18
            {
                get { return _OldMaxValArvigoFader18; }
                set
                {
                    _OldMaxValArvigoFader18 = value;
                    NotifyPropertyChanged("OldMaxValArvigoFader18");
                }
            }
            /// <summary>
            /// Int value for fader 19.
            /// </summary>
            public int OldMaxValArvigoFader19
            {
                get { return _OldMaxValArvigoFader19; }
                set
                {
                    _OldMaxValArvigoFader19 = value;
                    NotifyPropertyChanged("OldMaxValArvigoFader19");
                }
            }
            /// <summary>
            /// Int value for fader 20, the last of the twenty int values.
            /// </summary>
            public int OldMaxValArvigoFader20
            {
                get { return _OldMaxValArvigoFader20; }
                set
                {
                    _OldMaxValArvigoFader20 = value;
                    NotifyPropertyChanged("OldMaxValArvigoFader20");
                }
            }

            /// <summary>
            /// Held as text and not parsed. "255", "" and "abc" are all stored and raised the same
            /// way, so any conversion to a number happens wherever the value is read.
            /// </summary>
            public string MaxValArvigoFader1
            {
                // Returns null until assigned, because the backing field has no initializer.
                get { return _MaxValArvigoFader1; }
                set
                {
                    // A malformed number is accepted here without any error.
                    _MaxValArvigoFader1 = value;
                    // The event fires after the text is stored, so a handler that parses it sees
                    // the new string.
                    NotifyPropertyChanged("MaxValArvigoFader1");
                }
            }

            /// <summary>
            /// Text value for fader 2. It is not checked against MinValArvigoFader2.
            /// </summary>
            public string MaxValArvigoFader2
            {
                get { return _MaxValArvigoFader2; }
                set
                {
                    _MaxValArvigoFader2 = value;
                    NotifyPropertyChanged("MaxValArvigoFader2");
                }
            }
            /// <summary>
            /// Text value for fader 3.
            /// </summary>
            public string MaxValArvigoFader3
            {
                get { return _MaxValArvigoFader3; }
                set
                {
                    _MaxValArvigoFader3 = value;
                    NotifyPropertyChanged("MaxValArvigoFader3");
                }
            }
            /// <summary>
            /// Text value for fader 4.
            /// </summary>
            public string MaxValArvigoFader4
            {
                get { return _MaxValArvigoFader4; }
                set
                {
                    _MaxValArvigoFader4 = value;
                    NotifyPropertyChanged("MaxValArvigoFader4");
                }
            }
            /// <summary>
            /// Text value for fader 5.
            /// </summary>
            public string MaxValArvigoFader5
            {
                get { return _MaxValArvigoFader5; }
                set
                {
                    _MaxValArvigoFader5 = value;
                    NotifyPropertyChanged("MaxValArvigoFader5");
                }
            }

            /// <summary>
            /// Text value for fader 6.
            /// </summary>
            public string MaxValArvigoFader6
            {
                get { return _MaxValArvigoFader6; }
                set
                {
                    _MaxValArvigoFader6 = value;
                    NotifyPropertyChanged("MaxValArvigoFader6");
                }
            }
            /// <summary>
            /// Text value for fader 7.
            /// </summary>
            public string MaxValArvigoFader7
            {
                get { return _MaxValArvigoFader7; }
                set
                {
                    _MaxValArvigoFader7 = value;
                    NotifyPropertyChanged("MaxValArvigoFader7");
                }
            }
            /// <summary>
            /// Text value for fader 8.
            /// </summary>
            public string MaxValArvigoFader8
            {
                get { return _MaxValArvigoFader8; }
                set
                {
                    _MaxValArvigoFader8 = value;
                    NotifyPropertyChanged("MaxValArvigoFader8");
                }
            }
            /// <summary>
            /// Text value for fader 9.
            /// </summary>
            public string MaxValArvigoFader9
            {
                get { return _MaxValArvigoFader9; }
                set
                {
                    _MaxValArvigoFader9 = value;
                    NotifyPropertyChanged("MaxValArvigoFader9");
                }
            }
            /// <summary>
            /// Text value for fader 10.
            /// </summary>
            public string MaxValArvigoFader10
            {
                get { return _MaxValArvigoFader10; }
                set
                {
                    _MaxValArvigoFader10 = value;
                    NotifyPropertyChanged("MaxValArvigoFader10");
                }
            }
            /// <summary>
            /// Text value for fader 11.
            /// </summary>
            public string MaxValArvigoFader11
            {
                get { return _MaxValArvigoFader11; }
                set
                {
                    _MaxValArvigoFader11 = value;
                    NotifyPropertyChanged("MaxValArvigoFader11");
                }
            }
            /// <summary>
            /// Text value for fader 12.
            /// </summary>
            public string MaxValArvigoFader12
            {
                get { return _MaxValArvigoFader12; }
                set
                {
                    _MaxValArvigoFader12 = value;
                    NotifyPropertyChanged("MaxValArvigoFader12");
                }
            }
            /// <summary>
            /// Text value for fader 13.
            /// </summary>
            public string MaxValArvigoFader13
            {
                get { return _MaxValArvigoFader13; }
                set
                {
                    _MaxValArvigoFader13 = value;
                    NotifyPropertyChanged("MaxValArvigoFader13");
                }
            }
            /// <summary>
            /// Text value for fader 14.
            /// </summary>
            public string MaxValArvigoFader14
            {
                get { return _MaxValArvigoFader14; }
                set
                {
                    _MaxValArvigoFader14 = value;
                    NotifyPropertyChanged("MaxValArvigoFader14");
                }
            }
            /// <summary>
            /// Text value for fader 15.
            /// </summary>
            public string MaxValArvigoFader15
            {
                get { return _MaxValArvigoFader15; }
                set
                {
                    _MaxValArvigoFader15 = value;
                    NotifyPropertyChanged("MaxValArvigoFader15");
                }
            }
            /// <summary>
            /// Text value for fader 16.
            /// </summary>
            public string MaxValArvigoFader16
            {
                get { return _MaxValArvigoFader16; }
                set
                {
                    _MaxValArvigoFader16 = value;
                    NotifyPropertyChanged("MaxValArvigoFader16");
                }
            }
            /// <summary>
            /// Text value for fader 17.
            /// </summary>
            public string MaxValArvigoFader17
            {
                get { return _MaxValArvigoFader17; }
                set
                {
                    _MaxValArvigoFader17 = value;
                    NotifyPropertyChanged("MaxValArvigoFader17");
                }
            }
            /// <summary>
            /// Text value for fader 18.
            /// </summary>
            public string MaxValArvigoFader18
            {
                get { return _MaxValArvigoFader18; }
                set
                {
                    _MaxValArvigoFader18 = value;
                    NotifyPropertyChanged("MaxValArvigoFader18");
                }
            }
            /// <summary>
            /// Text value for fader 19.
            /// </summary>
            public string MaxValArvigoFader19
            {
                get { return _MaxValArvigoFader19; }
                set
                {
                    _MaxValArvigoFader19 = value;
                    NotifyPropertyChanged("MaxValArvigoFader19");
                }
            }
            /// <summary>
            /// Text value for fader 20.
            /// </summary>
            public string MaxValArvigoFader20
            {
                get { return _MaxValArvigoFader20; }
                set
                {
                    _MaxValArvigoFader20 = value;
                    NotifyPropertyChanged("MaxValArvigoFader20");
                }
            }


            /// <summary>
            /// The value is not compared with MaxValArvigoFader1. For example, Min "200" with Max
            /// "100" is accepted, and the two strings are never compared, numerically or otherwise.
            /// </summary>
            public string MinValArvigoFader1
            {
                // Returns null until assigned.
                get { return _MinValArvigoFader1; }
                set
                {
                    // Stored as raw text, with no parsing and no trimming.
                    _MinValArvigoFader1 = value;
                    // Raises "MinValArvigoFader1" only. MaxValArvigoFader1 is not re-raised.
                    NotifyPropertyChanged("MinValArvigoFader1");
                }
            }

            /// <summary>
            /// Minimum text for fader 2.
            /// </summary>
            public string MinValArvigoFader2
            {
                get { return _MinValArvigoFader2; }
                set
                {
                    _MinValArvigoFader2 = value;
                    NotifyPropertyChanged("MinValArvigoFader2");
                }
            }
            /// <summary>
            /// Minimum text for fader 3.
            /// </summary>
            public string MinValArvigoFader3
            {
                get { return _MinValArvigoFader3; }
                set
                {
                    _MinValArvigoFader3 = value;
                    NotifyPropertyChanged("MinValArvigoFader3");
                }
            }
            /// <summary>
            /// Minimum text for fader 4.
            /// </summary>
            public string MinValArvigoFader4
            {
                get { return _MinValArvigoFader4; }
                set
                {
                    _MinValArvigoFader4 = value;
                    NotifyPropertyChanged("MinValArvigoFader4");
                }
            }
            /// <summary>
            /// Minimum text for fader 5.
            /// </summary>
            public string MinValArvigoFader5
            {
                get { return _MinValArvigoFader5; }
                set
                {
                    _MinValArvigoFader5 = value;
                    NotifyPropertyChanged("MinValArvigoFader5");
                }
            }

            /// <summary>
            /// Minimum text for fader 6.
            /// </summary>
            public string MinValArvigoFader6
            {
                get { return _MinValArvigoFader6; }
                set
                {
                    _MinValArvigoFader6 = value;
                    NotifyPropertyChanged("MinValArvigoFader6");
                }
            }
            /// <summary>
            /// Minimum text for fader 7.
            /// </summary>
            public string MinValArvigoFader7
            {
                get { return _MinValArvigoFader7; }
                set
                {
                    _MinValArvigoFader7 = value;
                    NotifyPropertyChanged("MinValArvigoFader7");
                }
            }
            /// <summary>
            /// Minimum text for fader 8.
            /// </summary>
            public string MinValArvigoFader8
            {
                get { return _MinValArvigoFader8; }
                set
                {
                    _MinValArvigoFader8 = value;
                    NotifyPropertyChanged("MinValArvigoFader8");
                }
            }
            /// <summary>
            /// Minimum text for fader 9.
            /// </summary>
            public string MinValArvigoFader9
            {
                get { return _MinValArvigoFader9; }
                set
                {
                    _MinValArvigoFader9 = value;
                    NotifyPropertyChanged("MinValArvigoFader9");
                }
            }
            /// <summary>
            /// Minimum text for fader 10.
            /// </summary>
            public string MinValArvigoFader10
            {
                get { return _MinValArvigoFader10; }
                set
                {
                    _MinValArvigoFader10 = value;
                    NotifyPropertyChanged("MinValArvigoFader10");
                }
            }
            /// <summary>
            /// Minimum text for fader 11.
            /// </summary>
            public string MinValArvigoFader11
            {
                get { return _MinValArvigoFader11; }
                set
                {
                    _MinValArvigoFader11 = value;
                    NotifyPropertyChanged("MinValArvigoFader11");
                }
            }
            /// <summary>
            /// Minimum text for fader 12.
            /// </summary>
            public string MinValArvigoFader12
            {
                get { return _MinValArvigoFader12; }
                set
                {
                    _MinValArvigoFader12 = value;
                    NotifyPropertyChanged("MinValArvigoFader12");
                }
            }
            /// <summary>
            /// Minimum text for fader 13.
            /// </summary>
            public string MinValArvigoFader13
            {
                get { return _MinValArvigoFader13; }
                set
                {
                    _MinValArvigoFader13 = value;
                    NotifyPropertyChanged("MinValArvigoFader13");
                }
            }
            /// <summary>
            /// Minimum text for fader 14.
            /// </summary>
            public string MinValArvigoFader14
            {
                get { return _MinValArvigoFader14; }
                set
                {
                    _MinValArvigoFader14 = value;
                    NotifyPropertyChanged("MinValArvigoFader14");
                }
            }
            /// <summary>
            /// Minimum text for fader 15.
            /// </summary>
            public string MinValArvigoFader15
            {
                get { return _MinValArvigoFader15; }
                set
                {
                    _MinValArvigoFader15 = value;
                    NotifyPropertyChanged("MinValArvigoFader15");
                }
            }
            /// <summary>
            /// Minimum text for fader 16.
            /// </summary>
            public string MinValArvigoFader16
            {
                get { return _MinValArvigoFader16; }
                set
                {
                    _MinValArvigoFader16 = value;
                    NotifyPropertyChanged("MinValArvigoFader16");
                }
            }
            /// <summary>
            /// Minimum text for fader 17.
            /// </summary>
            public string MinValArvigoFader17
            {
                get { return _MinValArvigoFader17; }
                set
                {
                    _MinValArvigoFader17 = value;
                    NotifyPropertyChanged("MinValArvigoFader17");
                }
            }
            /// <summary>
            /// Minimum text for fader 18.
            /// </summary>
            public string MinValArvigoFader18
            {
                get { return _MinValArvigoFader18; }
                set
                {
                    _MinValArvigoFader18 = value;
                    NotifyPropertyChanged("MinValArvigoFader18");
                }
            }
            /// <summary>
            /// Minimum text for fader 19.
            /// </summary>
            public string MinValArvigoFader19
            {
                get { return _MinValArvigoFader19; }
                set
                {
                    _MinValArvigoFader19 = value;
                    NotifyPropertyChanged("MinValArvigoFader19");
                }
            }
            /// <summary>
            /// Minimum text for fader 20, the last of the minimum text values.
            /// </summary>
            public string MinValArvigoFader20
            {
                get { return _MinValArvigoFader20; }
                set
                {
                    _MinValArvigoFader20 = value;
                    NotifyPropertyChanged("MinValArvigoFader20");
                }
            }
            /// <summary>
            /// Tag string for button 1. Any text is kept, and nothing here checks that tags are
            /// unique, so two buttons can hold the same tag.
            /// </summary>
            public string TagArvigoButton1
            {
                get { return _TagArvigoButton1; }
                set
                {
                    // Overwrites the previous tag completely.
                    _TagArvigoButton1 = value;
                    // Raises "TagArvigoButton1". The button's flag and type are not notified with
                    // it.
                    NotifyPropertyChanged("TagArvigoButton1");
                }

            }

            /// <summary>
            /// Tag for button 2.
            /// </summary>
            public string TagArvigoButton2
            {
                get { return _TagArvigoButton2; }
                set
                {
                    _TagArvigoButton2 = value;
                    NotifyPropertyChanged("TagArvigoButton2");
                }

            }

            /// <summary>
            /// Tag for button 3.
            /// </summary>
            public string TagArvigoButton3
            {
                get { return _TagArvigoButton3; }
                set
                {
                    _TagArvigoButton3 = value;
                    NotifyPropertyChanged("TagArvigoButton3");
                }

            }

            /// <summary>
            /// Tag for button 4.
            /// </summary>
            public string TagArvigoButton4
            {
                get { return _TagArvigoButton4; }
                set
                {
                    _TagArvigoButton4 = value;
                    NotifyPropertyChanged("TagArvigoButton4");
                }

            }

            /// <summary>
            /// One tag string for the LEDs, unlike the separate tag for each button and each fader.
            /// </summary>
            public string TagArvigoLed
            {
                get { return _TagArvigoLed; }
                set
                {
                    // Null and empty strings are stored the same way as any other value.
                    _TagArvigoLed = value;
                    // Raised on every assignment, changed or not.
                    NotifyPropertyChanged("TagArvigoLed");
                }

            }

            /// <summary>
            /// Tag for fader 1. The tags here run from fader 1 to fader 20, one string each.
            /// </summary>
            public string TagArvigoFader1
            {
                get { return _TagArvigoFader1; }
                set
                {
                    _TagArvigoFader1 = value;
                    // Notifies only this fader's tag name.
                    NotifyPropertyChanged("TagArvigoFader1");
                }

            }
            /// <summary>
            /// Tag for fader 2.
            /// </summary>
            public string TagArvigoFader2
            {
                get { return _TagArvigoFader2; }
                set
                {
                    _TagArvigoFader2 = value;
                    NotifyPropertyChanged("TagArvigoFader2");
                }

            }

            /// <summary>
            /// Tag for fader 3.
            /// </summary>
            public string TagArvigoFader3
            {
                get { return _TagArvigoFader3; }
                set
                {
                    _TagArvigoFader3 = value;
                    NotifyPropertyChanged("TagArvigoFader3");
                }

            }

            /// <summary>
            /// Tag for fader 4.
            /// </summary>
            public string TagArvigoFader4
            {
                get { return _TagArvigoFader4; }
                set
                {
                    _TagArvigoFader4 = value;
                    NotifyPropertyChanged("TagArvigoFader4");
                }

            }
            /// <summary>
            /// Tag for fader 5.
            /// </summary>
            public string TagArvigoFader5
            {
                get { return _TagArvigoFader5; }
                set
                {
                    _TagArvigoFader5 = value;
                    NotifyPropertyChanged("TagArvigoFader5");
                }

            }

            /// <summary>
            /// Tag for fader 6.
            /// </summary>
            public string TagArvigoFader6
            {
                get { return _TagArvigoFader6; }
                set
                {
                    _TagArvigoFader6 = value;
                    NotifyPropertyChanged("TagArvigoFader6");
                }

            }
            /// <summary>
            /// Tag for fader 7.
            /// </summary>
            public string TagArvigoFader7
            {
                get { return _TagArvigoFader7; }
                set
                {
                    _TagArvigoFader7 = value;
                    NotifyPropertyChanged("TagArvigoFader7");
                }

            }

            /// <summary>
            /// Tag for fader 8.
            /// </summary>
            public string TagArvigoFader8
            {
                get { return _TagArvigoFader8; }
                set
                {
                    _TagArvigoFader8 = value;
                    NotifyPropertyChanged("TagArvigoFader8");
                }

            }
            /// <summary>
            /// Tag for fader 9.
            /// </summary>
            public string TagArvigoFader9
            {
                get { return _TagArvigoFader9; }
                set
                {
                    _TagArvigoFader9 = value;
                    NotifyPropertyChanged("TagArvigoFader9");
                }

            }
            /// <summary>
            /// Tag for fader 10.
            /// </summary>
            public string TagArvigoFader10
            {
                get { return _TagArvigoFader10; }
                set
                {
                    _TagArvigoFader10 = value;
                    NotifyPropertyChanged("TagArvigoFader10");
                }

            }
            /// <summary>
            /// Tag for fader 11.
            /// </summary>
            public string TagArvigoFader11
            {
                get { return _TagArvigoFader11; }
                set
                {
                    _TagArvigoFader11 = value;
                    NotifyPropertyChanged("TagArvigoFader11");
                }

            }
            /// <summary>
            /// Tag for fader 12.
            /// </summary>
            public string TagArvigoFader12
            {
                get { return _TagArvigoFader12; }
                set
                {
                    _TagArvigoFader12 = value;
                    NotifyPropertyChanged("TagArvigoFader12");
                }

            }
            /// <summary>
            /// Tag for fader 13.
            /// </summary>
            public string TagArvigoFader13
            {
                get { return _TagArvigoFader13; }
                set
                {
                    _TagArvigoFader13 = value;
                    NotifyPropertyChanged("TagArvigoFader13");
                }

            }
            /// <summary>
            /// Tag for fader 14.
            /// </summary>
            public string TagArvigoFader14
            {
                get { return _TagArvigoFader14; }
                set
                {
                    _TagArvigoFader14 = value;
                    NotifyPropertyChanged("TagArvigoFader14");
                }

            }
            /// <summary>
            /// Tag for fader 15.
            /// </summary>
            public string TagArvigoFader15
            {
                get { return _TagArvigoFader15; }
                set
                {
                    _TagArvigoFader15 = value;
                    NotifyPropertyChanged("TagArvigoFader15");
                }

            }
            /// <summary>
            /// Tag for fader 16.
            /// </summary>
            public string TagArvigoFader16
            {
                get { return _TagArvigoFader16; }
                set
                {
                    _TagArvigoFader16 = value;
                    NotifyPropertyChanged("TagArvigoFader16");
                }

            }
            /// <summary>
            /// Tag for fader 17.
            /// </summary>
            public string TagArvigoFader17
            {
                get { return _TagArvigoFader17; }
                set
                {
                    _TagArvigoFader17 = value;
                    NotifyPropertyChanged("TagArvigoFader17");
                }

            }
            /// <summary>
            /// Tag for fader 18.
            /// </summary>
            public string TagArvigoFader18
            {
                get { return _TagArvigoFader18; }
                set
                {
                    _TagArvigoFader18 = value;
                    NotifyPropertyChanged("TagArvigoFader18");
                }

            }
            /// <summary>
            /// Tag for fader 19.
            /// </summary>
            public string TagArvigoFader19
            {
                get { return _TagArvigoFader19; }
                set
                {
                    _TagArvigoFader19 = value;
                    NotifyPropertyChanged("TagArvigoFader19");
                }

            }
            /// <summary>
            /// Tag for fader 20.
            /// </summary>
            public string TagArvigoFader20
            {
                get { return _TagArvigoFader20; }
                set
                {
                    _TagArvigoFader20 = value;
                    NotifyPropertyChanged("TagArvigoFader20");
                }

            }
            //Fader1
            public string ARVIGO_ModeFader1
            {
                // Mode text for fader 1. Mode properties here exist for faders 1 to 7 only. The
                // text is not checked against a set of allowed modes.
                get { return _ARVIGO_ModeFader1; }
                set
                {
                    // Any string, including null, replaces the previous mode.
                    _ARVIGO_ModeFader1 = value;
                    // Raises "ARVIGO_ModeFader1" only, without touching Fader1active or the
                    // fader's range.
                    NotifyPropertyChanged("ARVIGO_ModeFader1");
                }
            }
            //Fader2
            public string ARVIGO_ModeFader2
            {
                // Mode text for fader 2.
                get { return _ARVIGO_ModeFader2; }
                set
                {
                    _ARVIGO_ModeFader2 = value;
                    NotifyPropertyChanged("ARVIGO_ModeFader2");
                }
            }
            //Fader3
            public string ARVIGO_ModeFader3
            {
                // Mode text for fader 3.
                get { return _ARVIGO_ModeFader3; }
                set
                {
                    _ARVIGO_ModeFader3 = value;
                    NotifyPropertyChanged("ARVIGO_ModeFader3");
                }
            }
            //Fader4
            public string ARVIGO_ModeFader4
            {
                // Mode text for fader 4.
                get { return _ARVIGO_ModeFader4; }
                set
                {
                    _ARVIGO_ModeFader4 = value;
                    NotifyPropertyChanged("ARVIGO_ModeFader4");
                }
            }
            //Fader5
            public string ARVIGO_ModeFader5
            {
                // Mode text for fader 5.
                get { return _ARVIGO_ModeFader5; }
                set
                {
                    _ARVIGO_ModeFader5 = value;
                    NotifyPropertyChanged("ARVIGO_ModeFader5");
                }
            }
            //Fader6
            public string ARVIGO_ModeFader6
            {
                // Mode text for fader 6.
                get { return _ARVIGO_ModeFader6; }
                set
                {
                    _ARVIGO_ModeFader6 = value;
                    NotifyPropertyChanged("ARVIGO_ModeFader6");
                }
            }
            //Fader7
            public string ARVIGO_ModeFader7
            {
                // Mode text for fader 7, the last mode property here.
                get { return _ARVIGO_ModeFader7; }
                set
                {
                    _ARVIGO_ModeFader7 = value;
                    // Same store-then-notify order as every other setter.
                    NotifyPropertyChanged("ARVIGO_ModeFader7");
                }
            }

            /// <summary>
            /// Null while nothing has subscribed. A WPF binding to any of these properties
            /// subscribes here and reads the changed property back through its getter.
            /// </summary>
            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// CallerMemberName would supply the caller's name if the argument were left out. Every
            /// setter here passes its name explicitly, though, so the literal is what handlers
            /// receive.
            /// </summary>
            private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
            {
                // The ?. operator reads the event once, so with no subscribers nothing happens and
                // no exception is thrown. The sender is this, and a new args object is created for
                // every call.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }

            /// <summary>
            /// Backing fields, declared without initializers, so they start at false, 0 or null
            /// until something assigns them. Writing a field directly skips the change event, and
            /// bound views would not refresh.
            /// </summary>
            bool _Btn1active;
            bool _Btn2active;
            bool _Btn3active;
            bool _Btn4active;
            /// <summary>
            /// The LED time flags, one per LED, read through the LedTime properties.
            /// </summary>
            bool _LedTime1active;
            bool _LedTime2active;
            bool _LedTime3active;
            bool _LedTime4active;
            /// <summary>
            /// LED on-time values. Any int is allowed.
            /// </summary>
            int _ARVIGO_Led_1_On_Time;
            int _ARVIGO_Led_2_On_Time;
            int _ARVIGO_Led_3_On_Time;
            int _ARVIGO_Led_4_On_Time;
            /// <summary>
            /// The twenty fader flags, numbered 1 to 20 like their properties.
            /// </summary>
            bool _Fader1active;
            bool _Fader2active;
            bool _Fader3active;
            bool _Fader4active;
            bool _Fader5active;
            bool _Fader6active;
            bool _Fader7active;
            bool _Fader8active;
            bool _Fader9active;
            bool _Fader10active;
            bool _Fader11active;
            bool _Fader12active;
            bool _Fader13active;
            bool _Fader14active;
            bool _Fader15active;
            bool _Fader16active;
            bool _Fader17active;
            bool _Fader18active;
            bool _Fader19active;
            bool _Fader20active;
            /// <summary>
            /// On and Off pairs for the four LEDs, kept as independent ints.
            /// </summary>
            int _ARVIGO_Led_1_On;
            int _ARVIGO_Led_1_Off;
            int _ARVIGO_Led_2_On;
            int _ARVIGO_Led_2_Off;
            int _ARVIGO_Led_3_On;
            int _ARVIGO_Led_3_Off;
            int _ARVIGO_Led_4_On;
            int _ARVIGO_Led_4_Off;
            /// <summary>
            /// Int fields for faders 1 to 20, kept separate from the string range fields below.
            /// </summary>
            int _OldMaxValArvigoFader1;
            int _OldMaxValArvigoFader2;
            int _OldMaxValArvigoFader3;
            int _OldMaxValArvigoFader4;
            int _OldMaxValArvigoFader5;
            int _OldMaxValArvigoFader6;
            int _OldMaxValArvigoFader7;
            int _OldMaxValArvigoFader8;
            int _OldMaxValArvigoFader9;
            int _OldMaxValArvigoFader10;
            int _OldMaxValArvigoFader11;
            int _OldMaxValArvigoFader12;
            int _OldMaxValArvigoFader13;
            int _OldMaxValArvigoFader14;
            int _OldMaxValArvigoFader15;
            int _OldMaxValArvigoFader16;
            int _OldMaxValArvigoFader17;
            int _OldMaxValArvigoFader18;
            int _OldMaxValArvigoFader19;
            int _OldMaxValArvigoFader20;
            /// <summary>
            /// Maximum values stored as text, never parsed here.
            /// </summary>
            string _MaxValArvigoFader1;
            string _MaxValArvigoFader2;
            string _MaxValArvigoFader3;
            string _MaxValArvigoFader4;
            string _MaxValArvigoFader5;
            string _MaxValArvigoFader6;
            string _MaxValArvigoFader7;
            string _MaxValArvigoFader8;
            string _MaxValArvigoFader9;
            string _MaxValArvigoFader10;
            string _MaxValArvigoFader11;
            string _MaxValArvigoFader12;
            string _MaxValArvigoFader13;
            string _MaxValArvigoFader14;
            string _MaxValArvigoFader15;
            string _MaxValArvigoFader16;
            string _MaxValArvigoFader17;
            string _MaxValArvigoFader18;
            string _MaxValArvigoFader19;
            string _MaxValArvigoFader20;
            /// <summary>
            /// Minimum values stored as text, never compared with the maximum values.
            /// </summary>
            string _MinValArvigoFader1;
            string _MinValArvigoFader2;
            string _MinValArvigoFader3;
            string _MinValArvigoFader4;
            string _MinValArvigoFader5;
            string _MinValArvigoFader6;
            string _MinValArvigoFader7;
            string _MinValArvigoFader8;
            string _MinValArvigoFader9;
            string _MinValArvigoFader10;
            string _MinValArvigoFader11;
            string _MinValArvigoFader12;
            string _MinValArvigoFader13;
            string _MinValArvigoFader14;
            string _MinValArvigoFader15;
            string _MinValArvigoFader16;
            string _MinValArvigoFader17;
            string _MinValArvigoFader18;
            string _MinValArvigoFader19;
            string _MinValArvigoFader20;
            /// <summary>
            /// Tags for buttons 1 to 4.
            /// </summary>
            string _TagArvigoButton1;
            string _TagArvigoButton2;
            string _TagArvigoButton3;
            string _TagArvigoButton4;
            /// <summary>
            /// The one LED tag, shared rather than kept per LED.
            /// </summary>
            string _TagArvigoLed;
            /// <summary>
            /// Tags for faders 1 to 20.
            /// </summary>
            string _TagArvigoFader1;
            string _TagArvigoFader2;
            string _TagArvigoFader3;
            string _TagArvigoFader4;
            string _TagArvigoFader5;
            string _TagArvigoFader6;
            string _TagArvigoFader7;
            string _TagArvigoFader8;
            string _TagArvigoFader9;
            string _TagArvigoFader10;
            string _TagArvigoFader11;
            string _TagArvigoFader12;
            string _TagArvigoFader13;
            string _TagArvigoFader14;
            string _TagArvigoFader15;
            string _TagArvigoFader16;
            string _TagArvigoFader17;
            string _TagArvigoFader18;
            string _TagArvigoFader19;
            string _TagArvigoFader20;
            /// <summary>
            /// Mode text for faders 1 to 7, matching the seven mode properties.
            /// </summary>
            string _ARVIGO_ModeFader1;
            string _ARVIGO_ModeFader2;
            string _ARVIGO_ModeFader3;
            string _ARVIGO_ModeFader4;
            string _ARVIGO_ModeFader5;
            string _ARVIGO_ModeFader6;
            string _ARVIGO_ModeFader7;
        }
    }
}
