/*
 * Builds a role-property change list with two entries and writes it as message 0x82B through the
 * generated writer. It then parses the message with the module's ReceiveRequest into a recording
 * proxy, checking the raw enum bytes and each entry's enum and value read back.
 */
using protocol;
using protocol.BehaviorProto.ClientRequest;
using Xunit;

namespace Game.Tests.Protocol
{
    // BehaviorProto: a message whose structs carry an enum (written as its number on the wire)
    public class BehaviorProtocolTests
    {
        [Fact]
        public void UseRoleUpgradeGoodsOK_ReachesTheReceiverWithEachRolePropertyChange()
        {
            PtRolePropChangeInfo exp = new PtRolePropChangeInfo();
            exp.RoleProp = EnumRoleProp.ERP_RoleExp; exp.AddedVal = 120;
            PtRolePropChangeInfo fatigue = new PtRolePropChangeInfo();
            // A negative change: AddedVal must come back as -3 after the round trip.
            fatigue.RoleProp = EnumRoleProp.ERP_GainFatigue; fatigue.AddedVal = -3;
            PtRolePropChangeList changes = new PtRolePropChangeList();
            changes.Add(exp);
            changes.Add(fatigue);

            byte[] msg = Recorder.Message(0x82B, ins => METHODS.PtRolePropChangeList_Write(ins, changes));
            // bytes 2-3 hold the count, 4-7 the first RoleProp: an enum goes as its number (ERP_RoleExp = 2)
            Assert.Equal(2, msg[2]);
            Assert.Equal(2, msg[4]);

            Recorder rec;
            // Parse returns true when it recognises the id; the proxy records the callback it made
            // instead of handling it.
            Assert.True(ReceiveRequest.Parse(Recorder.For<IReceiveRequest>(out rec), msg, 1));

            PtRolePropChangeList got = (PtRolePropChangeList)rec.Single("On_LS2C_UseRoleUpgradeGoodsOK")[0];
            Assert.Equal(2, got.Count);
            Assert.Equal(EnumRoleProp.ERP_RoleExp, ((PtRolePropChangeInfo)got[0]).RoleProp);
            Assert.Equal(120, ((PtRolePropChangeInfo)got[0]).AddedVal);
            Assert.Equal(EnumRoleProp.ERP_GainFatigue, ((PtRolePropChangeInfo)got[1]).RoleProp);
            Assert.Equal(-3, ((PtRolePropChangeInfo)got[1]).AddedVal);
        }
    }
}
