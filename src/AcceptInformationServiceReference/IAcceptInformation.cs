namespace gongkao2008.AcceptInformationServiceReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="AcceptInformationServiceReference.IAcceptInformation")]
    public interface IAcceptInformation {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IAcceptInformation/InsertInformation", ReplyAction="http://tempuri.org/IAcceptInformation/InsertInformationResponse")]
        bool InsertInformation(string BianHao, string XingMing, string XingBie, string WenHuaCD, string ShenFenZH, string ChuShengSJ, string GongZuoSJ, string GongZuoNX, string ZhengShuGZCode, string GongZuoNowNX, byte ZhengShuJBCode, string ZhengShuSJ, byte BaoKaoJBCode, string BaoKaoGZCode, bool JiaoCaiJC, bool JiaoCaiZY, string DanWeiJB, string WorkplaceType, int RandomNum, string Manager, string InputTime, string NianCi, byte ExamNoCode, int InputNo, string AllCode, bool isSpecial);
    }
}
