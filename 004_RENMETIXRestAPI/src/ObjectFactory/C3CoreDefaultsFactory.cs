/*
 * Builds ready-filled default objects for channels, nodes and interfaces from only a name.
 * CreateDefaultObject picks a builder by the exact requested type, and each builder returns a
 * fresh object that callers can change freely. The channel builders derive every rule name from
 * the given name and set NodeId and the stream ids to -1. They enable the first rule and leave the
 * second disabled.
 */
using System;
using System.Collections.Generic;
using RENMETIX.RestAPI.Channels;
using RENMETIX.RestAPI.Base;
using RENMETIX.RestAPI.Nodes;


namespace RENMETIX.RestAPI.ObjectFactory
{
    public class C3CoreDefaultsFactory
    {
        /// <summary>
        /// Example: CreateDefaultObject&lt;CountVisChannel&gt;("Door") returns a CountVisChannel
        /// with zones "Door - Zone 1" and "Door - Zone 2". The as cast cannot yield null for the
        /// handled types, since each builder returns exactly T.
        /// </summary>
        public static T CreateDefaultObject<T>(string name) where T : C3Object
        {
            return CreateC3Object(typeof(T), name) as T;
        }

        /// <summary>
        /// Types are matched exactly, so a base type such as Channel, or a subclass of a handled
        /// type, falls through to the exception.
        /// </summary>
        private static C3Object CreateC3Object(Type type, string name)
        {
            if (type == typeof(ArealVisChannel))
            {
                return CreateArealVisChannel(name);
            }
            else if (type == typeof(CountVisChannel))
            {
                return CreateCountVisChannel(name);
            }
            else if (type == typeof(ObjectVisChannel))
            {
                return CreateObjectVisChannel(name);
            }
            else if (type == typeof(Node))
            {
                return CreateNode(name);
            }
            else if (type == typeof(Interfaces.Interface))
            {
                return CreateInterface(name);
            }
            // Any other type throws ArgumentException with the full type name. A null name is not
            // rejected: concatenation turns it into names such as " - Rule 1".
            throw new ArgumentException($"No default creation handling for type {type.FullName}");

        }

        /// <summary>
        /// Interface defaults are Windows authentication, kind Milestone, host localhost, port 80
        /// and event port 9090; Username and Password stay null.
        /// </summary>
        private static C3Object CreateInterface(string name)
        {
            return new Interfaces.Interface()
            {
                Authentication = Interfaces.MilestoneAuthenticationKind.Windows,
                InterfaceType = Interfaces.InterfaceKind.Milestone,
                Hostname = "localhost",
                Port = 80,
                EventPort = 9090,
                Name = name
            };
        }

        /// <summary>
        /// Node defaults are localhost on port 44444, the same port as the
        /// C3ConnectionConfiguration default; Id keeps its default of 0.
        /// </summary>
        private static C3Object CreateNode(string name)
        {
            return new Node()
            {
                Hostname = "localhost",
                Name = name,
                Port = 44444
            };
        }

        /// <summary>
        /// NodeId, DeviceId and the alert's MilestoneAlert Id are set to -1. ProfileId is typed
        /// object and here holds the string "-1" rather than a number, so it serializes as a JSON
        /// string.
        /// </summary>
        private static ArealVisChannel CreateArealVisChannel(string name)
        {
            return new ArealVisChannel
            {
                Name = name,
                IsCore = true,
                NodeId = -1,
                ArealVisRules = new List<ArealVisRule>()
                {
                    new ArealVisRule()
                    {
                        // Each rule and its target rule share one text: for name "Gate", Name and
                        // MilestoneRule are both "Gate - Rule 1". Rule Ids stay 0.
                        Name            = name + " - Rule 1",
                        Enabled         = true,
                        MilestoneRule   = name + " - Rule 1"
                    },
                    new ArealVisRule()
                    {
                        Name            = name + " - Rule 2",
                        Enabled         = false,
                        MilestoneRule   = name + " - Rule 2"
                    },
                },
                Stream = new Stream
                {
                    DeviceId    = -1,
                    ProfileId   = "-1",
                    Type        = "milestone"
                },
                Alerts = new List<Alert>()
                {
                    new Alert()
                    {
                        // One enabled alert of type "milestone", the same string as the stream
                        // Type.
                        Type            = "milestone",
                        Enabled         = true,
                        MilestoneAlert  = new MilestoneAlert()
                        {
                            Id = -1
                        },
                    }
                }
            };
        }

        /// <summary>
        /// Unlike the other two channel builders, this one sets no Alerts, so that list stays null.
        /// </summary>
        private static CountVisChannel CreateCountVisChannel(string name)
        {
            return new CountVisChannel
            {
                Name = name,
                IsCore = true,
                NodeId = -1,
                CountVisRules = new List<CountVisRule>()
                {
                    new CountVisRule()
                    {
                        // Both zones track enter and leave. For name "Door", zone 1 maps to "Door
                        // - Zone 1 - Enter" and "Door - Zone 1 - Leave", and zone 2 is created
                        // disabled.
                        Name                = name + " - Zone 1",
                        Enabled             = true,
                        OptionEnter         = true,
                        OptionLeave         = true,
                        MilestoneRuleEnter  = name + " - Zone 1 - Enter",
                        MilestoneRuleLeave  = name + " - Zone 1 - Leave",
                    },
                    new CountVisRule()
                    {
                        Name                = name + " - Zone 2",
                        Enabled             = false,
                        OptionEnter         = true,
                        OptionLeave         = true,
                        MilestoneRuleEnter  = name + " - Zone 2 - Enter",
                        MilestoneRuleLeave  = name + " - Zone 2 - Leave",
                    },
                },
                Stream = new Stream
                {
                    DeviceId    = -1,
                    ProfileId   = "-1",
                    Type        = "milestone"
                }
            };
        }
        
        /// <summary>
        /// Same shape as the areal channel: one stream, two rules with only the first enabled, and
        /// one enabled alert.
        /// </summary>
        private static ObjectVisChannel CreateObjectVisChannel(string name)
        {
            return new ObjectVisChannel
            {
                Name        = name,
                IsCore      = true,
                NodeId      = -1,
                Stream      = new Stream
                {
                    DeviceId    = -1,
                    ProfileId   = "-1",
                    Type        = "milestone"
                },
                ObjectVisRules = new List<ObjectVisRule>()
                {
                    new ObjectVisRule()
                    {
                        Name            = name + " - Rule 1",
                        Enabled         = true,
                        MilestoneRule   = name + " - Rule 1"
                    },
                    new ObjectVisRule()
                    {
                        Name            = name + " - Rule 2",
                        Enabled         = false,
                        MilestoneRule   = name + " - Rule 2"
                    },
                },
                Alerts = new List<Alert>()
                {
                    new Alert()
                    {
                        Type            = "milestone",
                        Enabled         = true,
                        MilestoneAlert  = new MilestoneAlert()
                        {
                            Id = -1
                        },
                    }
                }
            };
        }     
    }
}
