/*
 * Records one vehicle violation from an admin form: a plate, a place, an action, a time and an
 * image file. Page_Load turns away any session that is not marked as logged in. The two dropdowns
 * and the calendar only copy their choice into text boxes, and Button1 reads those boxes. Button1
 * accepts an upload only when both its content type and its extension are on the image list. It
 * then saves the file into ../pic under its own name, unless that name is already taken, and
 * inserts one nc_admin_car row built as SQL text with single quotes doubled.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
 

    public partial class admin_index : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
    {
        protected admin_left Left1;
        protected TextBox nc_number;
        protected TextBox nc_address;
        protected DropDownList DropDownList1;
        protected TextBox nc_action;
        protected DropDownList DropDownList2;
        protected TextBox nc_time;
        protected LinkButton LinkButton1;
        protected LinkButton LinkButton2;
        protected Calendar Calendar1;
        protected FileUpload FileUpload1;
        protected Button Button1;
        protected Button Button2;
        protected Label Label1;
        protected HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
            //如果没有登陆不能打开此网页
            if (Session["login"] != "login")
            {
                // Response.End stops the request here, so for a session without a login no click
                // handler below runs and nothing is saved.
                Response.Write("<script>alert('您还未登陆，请先登陆！');window.close();window.open('login.aspx');</script>");
                Response.End();
            }
        }

        protected void Calendar1_SelectionChanged(object sender, EventArgs e)
        {
            // The whole DateTime string, time part included and in the server's culture format, is
            // what lands in nc_time and is stored.
            nc_time.Text = Calendar1.SelectedDate.ToString();
        }

        protected void LinkButton1_Click(object sender, EventArgs e)
        {
            // A hidden Calendar is not rendered at all, so it appears only between a LinkButton1
            // click and a LinkButton2 click.
            Calendar1.Visible = true;
        }

        protected void LinkButton2_Click(object sender, EventArgs e)
        {
            Calendar1.Visible = false;
        }

        protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the text box is stored by Button1, so the copied place can still be edited by
            // hand before adding.
            nc_address.Text = DropDownList1.SelectedValue;
        }

        protected void DropDownList2_SelectedIndexChanged(object sender, EventArgs e)
        {
            nc_action.Text = DropDownList2.SelectedValue;
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            //文件操作
            if (FileUpload1.HasFile)
            {
                string ContentType = FileUpload1.PostedFile.ContentType;  //获取文件类型
                string Extension = Path.GetExtension(FileUpload1.PostedFile.FileName).ToLower();  //获取扩展名

                // Both checks must pass: car.aspx sent as image/gif fails on its extension, while
                // car.jpg sent as image/jpeg passes.
                if ((ContentType == "image/bmp" || ContentType == "image/gif" || ContentType == "image/pjpeg" || ContentType == "image/jpeg")
                    && (Extension == ".bmp" || Extension == ".gif" || Extension == ".jpg" || Extension == ".jpeg"))
                {
                    string FileName = FileUpload1.PostedFile.FileName;
                    FileInfo fileInfo = new FileInfo(FileName);
                    // Name keeps only the last part of the posted name, so a name sent with a
                    // client path is saved as the bare file name.
                    string SaveName = fileInfo.Name;
                    string SaveLocation = Server.MapPath("../pic/" + SaveName);
                    // An existing file is never overwritten; a second upload of car.gif gets the
                    // rename message and adds no row.
                    Boolean isHava = File.Exists(SaveLocation);

                    //检测服务器中文件是否存在
                    if (isHava == false)
                    { 
                     // Saving and inserting share one try, so if the insert fails after the save,
                     // the file stays in pic and a later upload of that name is refused.
                     try
                    {
                        //保存到web服务器中
                        FileUpload1.SaveAs(SaveLocation);

                        //使用SQL语句向数据库中添加记录
                        string strnumber = SqlText(nc_number.Text);
                        string straddress = SqlText(nc_address.Text);
                        string strmethod = SqlText(nc_action.Text);
                        string strtime = SqlText(nc_time.Text);
                        // nc_pic holds only the bare file name, not the pic folder path.
                        Socut.Data.ExecuteNonQuery("INSERT INTO nc_admin_car (nc_number,nc_address,nc_action,nc_time,nc_pic) VALUES ('" + strnumber + "','" + straddress + "','" + strmethod + "','" + strtime + "','" + SqlText(SaveName) + "')");
                        ///显示
                        Label1.Text = "添加记录成功！";
                     }
                    catch (Exception ex)
                    {
                        //提示错误信息
                        Label1.Text = "提示：文件上传失败，失败原因：" + ex.Message;
                    }
                   } 
                    else

                    Label1.Text = "提示：文件已经存在，请重命名后上传";
                }

                else
                    Label1.Text = "提示：文件类型不符";
            }


        }

        private static string SqlText(string value)
        {
            // Null passes through unchanged; O'Neil becomes O''Neil, so the quote stays inside the
            // quoted SQL value.
            return value == null ? value : value.Replace("'", "''");
        }
      
    }
