/*
 * Declares a message channel: a readiness check, a send to a named target that reports success,
 * and close.
 */
namespace MessageChannels {
  internal interface IMessageChannel
  {
    bool Prepaired();
    bool SendMessage(string target, string message);
    void DoClose();
  }
}
