/*
 * WCF service contract that reads one heating circuit by id, reads the common heating data, and
 * writes a circuit's data back by id.
 */
namespace AlbeVex.WCFService
{
    using System.ServiceModel;

    [ServiceContract]
    public interface ICymeroWcfSrv
    {
        [OperationContract]
        HeatingCircuitData GetHeatingCircuit(int heatingCircuitId);
        [OperationContract]
        HeatingCommonData GetHeatingCommonData();
        [OperationContract]
        void SetHeatingCircuit(HeatingCircuitData hk, int heatingCircuitId);
    }
}
