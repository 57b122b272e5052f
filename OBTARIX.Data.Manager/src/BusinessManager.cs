/*
 * Defines the descriptive metadata, outcome and host-context types that business classes build on,
 * plus one business class that reads logon data. BaseBusinessInfo holds author, ID, description,
 * edition and edition-date values and starts them at placeholder constants. BaseBusinessSupply
 * ties a business object to an ASP.NET Page or a WinForms Form and records which one through
 * SystemRunType. Each of its constructors fills Info by calling the overridable
 * GetBusinessInfoClass. HSSystemInfo uses that context to read the logged-on user's ID and name
 * from the page's Session in web mode, while BaseResuleInfo carries a success flag, numeric code
 * and error message.
 */
using System;
using System.Resources;
using System.Data.OleDb;
using System.Data.OracleClient;
using OBTARIX.Data.SupplyInterface;
using System.ComponentModel.Design;
using System.Web.SessionState;
using System.Web;
using System.Windows.Forms;
using System.Web.UI;



namespace OBTARIX.Data.Manager
{
  /// <summary>
  /// 业务信息接口
  /// </summary>
  public interface IBusinessInfo
  {
    string Author { get; set; }
    string AuthorEmail { get; set; }
    string BusinessDesc { get; set; }
    string BusinessID { get; set; }
    string Edition { get; set; }
    DateTime EditionDate { get; set; }
  }

  /// <summary>
  /// 业务接口
  /// </summary>
  public interface IBusinessSupply
  {
    IBusinessInfo Info { get; set; }
    Form LocalForm { get; }
    Page LocalPage { get; }
    /// <summary>
    /// Tells callers which of LocalPage or LocalForm is meaningful; SRNull means that neither host
    /// was supplied.
    /// </summary>
    SystemRunType RunType { get; }
  }

  /// <summary>
  /// 结果信息接口
  /// </summary>
  public interface IResuleInfo
  {
    int Code { get; }
    string ErrorMessage { get; set; }
    bool Success { get; set; }
  }

  /// <summary>
  /// 基础信息类
  /// </summary>
  public class BaseBusinessInfo:IBusinessInfo
  {        
    /// <summary>
    /// Fills each text field with the placeholder constants and stamps EditionDate with the local
    /// time at construction, so two default instances usually differ in EditionDate.
    /// </summary>
    public BaseBusinessInfo()
    {
      FAuthor=constAuthor;
      FAuthorEmail = constAuthorEmail;
      FBusinessID=constBusinessID;
      FBusinessDesc=constBusinessDesc;
      FEdition=constEdition;
      FEditionDate=DateTime.Now;
    }

    /// <summary>
    /// Stores each argument as given, with no validation, so null strings stay null.
    /// </summary>
    public BaseBusinessInfo(string AAuthor, string AAuthorEmail, string ABusinessID, string ABusinessDesc, string AEdition, DateTime AEditionDate)
    {
      FAuthor=AAuthor;
      FAuthorEmail=AAuthorEmail;
      FBusinessID=ABusinessID;
      FBusinessDesc=ABusinessDesc;
      FEdition=AEdition;
      FEditionDate = AEditionDate;
    }


    #region IBusinessInfo 成员
    public const string constAuthor = "SampleAuthor";
    public const string constAuthorEmail = "sample.author@mail.example";
    public const string constBusinessID="N/A";
    public const string constBusinessDesc="N/A";
    public const string constEdition = "N/A";
    protected string FAuthor;
    protected string FAuthorEmail;
    protected string FBusinessID;
    protected string FBusinessDesc;
    protected string FEdition;
    protected DateTime FEditionDate;

    public string Author
    {
      get { return FAuthor; }
      set { FAuthor=value; }
    }

    public string AuthorEmail
    {
      get { return FAuthorEmail; }
      set { FAuthorEmail=value; }
    }

    public string BusinessID
    {
      get { return FBusinessID; }
      set { FBusinessID=value; }
    }

    public string BusinessDesc
    {
      get { return FBusinessDesc; }
      set { FBusinessDesc=value; }
    }

    public string Edition
    {
      get { return FEdition; }
      set { FEdition=value; }
    }

    public DateTime EditionDate
    {
      get { return FEditionDate; }
      set { FEditionDate=value; }
    }

    #endregion
  }

  public class BaseResuleInfo 
  {
    /// <summary>
    /// The default instance describes a failure: Code is -1, Success is false and the message is a
    /// generic error text.
    /// </summary>
    public BaseResuleInfo()
    {
      FErrorMessage=System.String.Empty;
      FCode=-1;
      FErrorMessage = "错误";
      FSuccess = false;
    }

    /// <summary>
    /// Code is 0 and ErrorMessage is null whatever DefSuccess is, so a failed result built this way
    /// carries no message.
    /// </summary>
    public BaseResuleInfo(bool DefSuccess)
    {
      FErrorMessage=System.String.Empty;
      FCode=0;
      FErrorMessage=null;
      FSuccess=DefSuccess;
    }

    /// <summary>
    /// All three values come from the caller, and a null DefErrorMessage is kept as null.
    /// </summary>
    public BaseResuleInfo(bool DefSuccess, int DefCode, string DefErrorMessage)
    {
      FErrorMessage = System.String.Empty;
      FCode=DefCode;
      FErrorMessage=DefErrorMessage;
      FSuccess=DefSuccess;
    }

    protected int FCode;
    protected string FErrorMessage;
    protected bool FSuccess;

    #region IResuleInfo 成员

    public int Code
    {
      get
      {
        return FCode;
      }
      set { FCode=value; }
    }

    public string ErrorMessage
    {
      get
      {
        return FErrorMessage;
      }
      set { FErrorMessage=value; }
    }

    public bool Success
    {
      get
      {
        return FSuccess;
      }
      set { 
        FSuccess=value; 
      }
    }
    #endregion
  }

  /// <summary>
  /// 系统运行类型
  /// </summary>
  public enum SystemRunType 
  {
    SRWeb,//Web应用程序
    SRForm,//桌面应用程序
    SRNull//无
  }

  /// <summary>
  /// 业务
  /// </summary>
  public class BaseBusinessSupply:IBusinessSupply
  {
    /// <summary>
    /// Each constructor ends by calling the virtual GetBusinessInfoClass, so an override runs
    /// before a derived constructor's body and must not depend on fields that body sets.
    /// </summary>
    public BaseBusinessSupply()
    {
      FPage=null;
      FForm=null;
      FRunType=SystemRunType.SRNull;
      FInfo=GetBusinessInfoClass();
    }

    public BaseBusinessSupply(SystemRunType ASystemRunType)
    {
      FPage=null;
      FForm=null;
      FRunType=ASystemRunType;
      FInfo=GetBusinessInfoClass();
    }

    public BaseBusinessSupply(Page APage)
    {
      // Only FPage is assigned here, so FForm keeps its default null and LocalForm returns null in
      // web mode.
      FPage=APage;
      FRunType=SystemRunType.SRWeb;
      FInfo=GetBusinessInfoClass();
    }

    public BaseBusinessSupply(Form AForm)
    {
      // FPage is not assigned here and stays null, so LocalPage returns null in desktop mode.
      FForm=AForm;
      FRunType=SystemRunType.SRForm;
      FInfo=GetBusinessInfoClass();                       
    }

    /// <summary>
    /// 实例化信息类，通过继承修改该方法返回自己的信息类
    /// </summary>
    /// <returns></returns>
    public virtual IBusinessInfo GetBusinessInfoClass()
    {
      // The default info object carries the placeholder constants from BaseBusinessInfo.
      return new BaseBusinessInfo();
    }

    #region IBusinessSupply 成员

    protected IBusinessInfo FInfo;
    protected Page FPage;
    protected Form FForm;
    protected SystemRunType FRunType;

    /// <summary>
    /// Assigning this replaces the object that GetBusinessInfoClass produced during construction.
    /// </summary>
    public IBusinessInfo Info
    {
      get { return FInfo; }
      set { FInfo=value; }
    }

    public Form LocalForm
    {
      get { return FForm; }
    }

    public Page LocalPage
    {
      get { return FPage; }
    }

    public SystemRunType RunType
    {
      get { return FRunType; }
    }

    #endregion
  }

    #region 业务

    /// <summary>
    /// HSSystemInfo has only Page and Form constructors, so construction sets its RunType to SRWeb
    /// or SRForm.
    /// </summary>
    public class HSSystemInfo : BaseBusinessSupply
    {
        /*Web日志常量*/
        protected static string LogonSupply_Time = "_LogonSupply_Time";//登录时间
        /// <summary>
        /// GetUserID and GetUserName look values up in Session under these keys, which all
        /// instances share.
        /// </summary>
        protected static string LogonSupply_UserId = "_LogonSupply_UserId";//登录用户ID
        protected static string LogonSupply_UserName = "_LogonSupply_UserIdName";//登录用户姓名

        public HSSystemInfo(Page APage)
            : base(APage)
        {
        }

        public HSSystemInfo(Form AForm)
            : base(AForm)
        {
        }

        /// <summary>
        /// 获取用户ID
        /// </summary>
        public string GetUserID()
        {
            // In web mode the value comes from the page's Session. A missing key yields null, and
            // a stored value that is not a string makes the cast throw InvalidCastException.
            if (RunType == OBTARIX.Data.Manager.SystemRunType.SRWeb)
                return (string)LocalPage.Session[LogonSupply_UserId];
            else
                return LogonSupply_UserId;
        }

        /// <summary>
        /// 获取用户姓名
        /// </summary>
        public string GetUserName()
        {
            // This does the same lookup as GetUserID, using the user-name key.
            if (RunType == OBTARIX.Data.Manager.SystemRunType.SRWeb)
                return (string)LocalPage.Session[LogonSupply_UserName];
            else
                return LogonSupply_UserName;
        }
    }
    #endregion
}
