using System;

namespace CALRIRO.Data.SupplyInterface
{
    /// <summary>
    /// CreateCommand에서 결과값중 Data.OracleClient.OracleInfoMessageEventHandler처
    /// Infomessage이 발생시 발생하는 이벤트에 대한 핸들러를 정의한다.
    /// </summary>
    /// <param name="sender">Command Object Instance</param>
    public delegate void MFDBInfoMessageEventHandler(object sender, MFDBInfoMessageEventArgs e);
}
