// Stand-in for Google.ProtocolBuffers, imported by timer.cs and unused.
namespace Google.ProtocolBuffers
{
}
