/*
 * Checks the text format built by GameClient's Send methods and how Read dispatches on a message's
 * first character: a one-digit type code followed by fields right-aligned in eight characters
 * each.
 */
using System;
using RebellionII.GameObjects;
using Xunit;

namespace RebellionII.Tests
{
    public class GameClientTests
    {
        [Fact]
        public void SendFunctionsPadEachFieldToEightCharacters()
        {
            // "0" then "       5" and "      12": each number is padded on the left to eight
            // characters.
            Assert.Equal("0       5      12", GameClient.SendCreate(5, 12));
            Assert.Equal("1       5      12     300", GameClient.SendMove(5, 12, 300));
            Assert.Equal("2      42       3", GameClient.SendDestroy(42, 3));
            Assert.Equal("3       7", GameClient.SendResearchCompletion(7));
        }

        [Fact]
        public void ReadDispatchesOnTheFirstCharacter()
        {
            // Code 3 is expected to be read without throwing.
            GameClient.Read(GameClient.SendResearchCompletion(7));
            foreach (string sMessage in new[] { GameClient.SendCreate(5, 12), GameClient.SendMove(5, 12, 300), GameClient.SendDestroy(42, 3) })
            {
                // Codes 0 to 2 and unknown code 9 both throw NotImplementedException, and only the
                // message text, which names the source file for 9 alone, tells the two paths
                // apart.
                Assert.DoesNotContain("GameClient.cs", Assert.Throws<NotImplementedException>(() => GameClient.Read(sMessage)).Message);
            }
            Assert.Contains("GameClient.cs", Assert.Throws<NotImplementedException>(() => GameClient.Read("9")).Message);
            // An empty message has no first character and is expected to throw
            // ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => GameClient.Read(""));
        }
    }
}
