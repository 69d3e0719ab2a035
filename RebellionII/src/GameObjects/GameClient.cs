/*
 * Client side of a text protocol in which each message starts with one character naming the action
 * (0 create, 1 move, 2 destroy, 3 research), followed by 8-character right-aligned number fields.
 * Read dispatches incoming server strings on that character, and the Send methods build outgoing
 * strings in the same layout. The universe, the four team slots and the message list are static,
 * so all GameClient instances and any caller share one copy. Constructing an instance adds it to
 * the engine game's components and attaches the static Tick to the network client's tick event.
 */
using System;
using System.Net.Sockets;
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using RebEngine.Managers;
using RebellionII.GameObjects.Map;
using RebellionII.GameObjects.Other;

namespace RebellionII.GameObjects
{
    public class GameClient : Microsoft.Xna.Framework.GameComponent
    {
        #region FIELDS

        public static Universe clientUniverse = new Universe();

        /// <summary>
        /// Fixed at four slots, each null until something assigns it.
        /// </summary>
        public static Team[] theTeams = new Team[4];

        public static List<Message> lMessageList = new List<Message>();


        #endregion

        public GameClient(Game game) : base(game)
        {
            RebEngine.Managers.EngineManager.Game.Components.Add(this);

            // Tick is static, so each new GameClient adds one more subscription of the same
            // method, and it then runs once per constructed instance on every network tick.
            RebEngine.Managers.NetClientManager.Tick += new NetClientManager.TheTicker(Tick);
        }

        #region Network Functions
        public static void Tick()
        {
        }

        #region Read Functions
        /// <summary>
        /// Handles an incoming message from the server
        /// </summary>
        /// <param name="sMessage">the data to process</param>
        public static void Read(string sMessage)
        {
            // Only the first character chooses the handler, and the whole string, code included,
            // is passed on. An empty string makes Substring throw ArgumentOutOfRangeException
            // before any case is checked.
            switch (sMessage.Substring(0, 1))
            { 
                case "0":
                    CreateUnit(sMessage);
                    break;
                case "1":
                    MoveUnit(sMessage);
                    break;
                case "2":
                    DestroyUnit(sMessage);
                    break;
                case "3":
                    CompletedResearch(sMessage);
                    break;
                default:
                    throw new NotImplementedException("What do you think your doing??? Check GameClient.cs or what is calling it");
            }
        }

        public static void Read(Universe universe)
        {
            // The received object replaces the reference outright, and nothing from the previous
            // universe is merged in.
            clientUniverse = universe;
        }
        #endregion

        #region read responses

        private static void CompletedResearch(string sMessage)
        {

        }

        private static void DestroyUnit(string sMessage)
        {
            throw new NotImplementedException();
        }

        private static void MoveUnit(string sMessage)
        {
            throw new NotImplementedException();
        }

        private static void CreateUnit(string sMessage)
        {
            throw new NotImplementedException();
        }

        #endregion

        //ALL SEND FUNCTIONS RETURN THE RIGHT SIZE!
        public static string SendCreate(int unitTypeID, int planetID)
        {
            // Layout is a 1-character type followed by 8-character right-aligned fields, for
            // example 5 and 12 giving "0", seven spaces, "5", six spaces, "12" (17 characters).
            // Values longer than 8 digits are not truncated and lengthen the message.
            return "0" + unitTypeID.ToString().PadLeft(8, ' ') + planetID.ToString().PadLeft(8,' ');
        }

        public static string SendMove(int unitTypeID, int planetID, int timeToPlanet)
        {
            // Three fields follow the code, so 5, 12 and 30 give a 25-character message.
            return "1" + unitTypeID.ToString().PadLeft(8, ' ') + planetID.ToString().PadLeft(8, ' ') + timeToPlanet.ToString().PadLeft(8, ' ');
        }

        public static string SendDestroy(int unitInstanceID, int planetID)
        {
            return "2" + unitInstanceID.ToString().PadLeft(8, ' ') + planetID.ToString().PadLeft(8, ' ');
        }

        public static string SendResearchCompletion(int researchID)
        {
            // There is only one field, so 42 gives "3", six spaces, then "42", 9 characters in
            // all.
            return "3" + researchID.ToString().PadLeft(8,' ');
        }
        #endregion
    }
}
