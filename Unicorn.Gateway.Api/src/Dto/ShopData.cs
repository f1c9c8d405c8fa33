/*
 * Protobuf shop contents as an ordered list of sections.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Unicorn.Gateway.Api.Dto
{
    [ProtoContract]
    public class ShopData
    {
        [ProtoMember(1)]
        public List<ShopSection> Sections { get; set; }
    }
}
