using System.Xml.Serialization;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.ServiceModel;
using proto;

namespace proto
{
}
