/*
 * Stand-in for the app's back end, which can't be had here: the sign-in service (useraccounts.svc:
 * Login, GetCompanyID) checks a user name and password against data/accounts.json, and the
 * inspection service (listinspections.svc: GetInspections, UpdateInspectionStatus) lists each
 * company's inspections from data/<CompanyID>/inspections.json and keeps status changes while it
 * runs. Both answer SOAP 1.1 in the shape the app's client contracts send and read. When it starts,
 * it puts each data .rce into blob container "inspectionstorage" as company ID + file name, in the
 * storage that PRIBEDOR_STORAGE (a connection string) names.
 */
using System.Text.Json;
using System.Xml.Linq;
using Microsoft.WindowsAzure.Storage;

var app = WebApplication.CreateBuilder(args).Build();
var data = Path.Combine(app.Environment.ContentRootPath, "data");
var accounts = JsonSerializer.Deserialize<List<Account>>(File.ReadAllText(Path.Combine(data, "accounts.json")));
var inspections = accounts.Select(a => a.CompanyID).Distinct().ToDictionary(c => c, c => JsonSerializer.Deserialize<List<Inspection>>(File.ReadAllText(Path.Combine(data, c, "inspections.json"))));

var storage = Environment.GetEnvironmentVariable("PRIBEDOR_STORAGE");
if (!string.IsNullOrEmpty(storage))
{
    var container = CloudStorageAccount.Parse(storage).CreateCloudBlobClient().GetContainerReference("inspectionstorage");
    await container.CreateIfNotExistsAsync();
    foreach (var company in inspections.Keys)
        foreach (var file in Directory.GetFiles(Path.Combine(data, company), "*.rce"))
            await container.GetBlockBlobReference(company + Path.GetFileName(file)).UploadFromFileAsync(file);
}

XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/", web3d = "http://web3d", tempuri = "http://tempuri.org/";
XNamespace credentials = "http://schemas.datacontract.org/2004/07/web3d";

app.MapPost("/useraccounts.svc", async (HttpRequest request) =>
{
    var (action, body) = await Read(request);
    var cr = body.Element(web3d + "CR");
    var account = Find(cr.Element(credentials + "User")?.Value, cr.Element(credentials + "Password")?.Value);
    switch (action)
    {
        case "http://web3d/IUserAccounts/Login":
            return Reply(new XElement(web3d + "LoginResponse", new XElement(web3d + "LoginResult", account != null ? "E_NORMAL" : "E_LOGIN_FAILED")));
        case "http://web3d/IUserAccounts/GetCompanyID":
            return account == null ? Fault("The user name or password is wrong")
                : Reply(new XElement(web3d + "GetCompanyIDResponse", new XElement(web3d + "GetCompanyIDResult", account.CompanyID)));
    }
    return Fault("No operation " + action);
});

app.MapPost("/listinspections.svc", async (HttpRequest request) =>
{
    var (action, body) = await Read(request);
    var cr = body.Element(tempuri + "CR");
    var account = Find(cr.Element("User")?.Value, cr.Element("Password")?.Value);
    if (account == null)
        return Fault("The user name or password is wrong");
    var list = inspections[account.CompanyID];
    lock (list)
    {
        switch (action)
        {
            case "http://tempuri.org/IListInspections/GetInspections":
                return Reply(new XElement(tempuri + "GetInspectionsResponse", new XElement(tempuri + "GetInspectionsResult",
                    list.Select(i => new XElement("InspectionList", new XElement("InspectionDate", i.Date), new XElement("Name", i.Name), new XElement("Status", i.Status))))));
            case "http://tempuri.org/IListInspections/UpdateInspectionStatus":
                var sent = body.Element(tempuri + "Inspection");
                var inspection = list.Find(i => i.Name == sent.Element("InspectionName")?.Value);
                if (inspection == null)
                    return Fault("No inspection " + sent.Element("InspectionName")?.Value);
                inspection.Status = sent.Element("Status").Value;
                return Reply(new XElement(tempuri + "UpdateInspectionStatusResponse", new XElement(tempuri + "UpdateInspectionStatusResult", new XElement("Value", "1"))));
        }
    }
    return Fault("No operation " + action);
});

app.Run();

async Task<(string, XElement)> Read(HttpRequest request)
{
    var document = await XDocument.LoadAsync(request.Body, LoadOptions.None, request.HttpContext.RequestAborted);
    return (request.Headers["SOAPAction"].ToString().Trim('"'), document.Root.Element(soap + "Body").Elements().First());
}

Account Find(string user, string password) => accounts.Find(a => a.User == user && a.Password == password);

IResult Reply(XElement body, int status = 200) =>
    Results.Text(new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", soap), new XElement(soap + "Body", body)).ToString(SaveOptions.DisableFormatting), "text/xml; charset=utf-8", null, status);

IResult Fault(string message) => Reply(new XElement(soap + "Fault", new XElement("faultcode", "s:Client"), new XElement("faultstring", message)), 500);

record Account(string User, string Password, string CompanyID);

class Inspection
{
    public string Name { get; set; }
    public string Status { get; set; }
    public DateTime Date { get; set; }
}
