/*
 * Le moteur de synchro. StartAsync prépare le message (SyncDataPreparer), le poste en texte à
 * Project.ActiveConnection.ServerURL, lit la réponse et l'applique.
 *
 * La réponse est dans le style du message : une ligne par opération, "<code>\t<champ>\t<champ>\t...\n",
 * chaque champ suivi d'une tabulation, les textes protégés (Extension.Protect), les dates des lignes
 * aaaaMMjj HHmmss. Les codes sont ceux de Communication.cs :
 *   1   SyncOperation.Start          début de la réponse (absent : CoulNotFindBegin)
 *   61  CommandOperation.NewDevice   <id>            identifiant donné à un nouveau terminal
 *   53  TableOperation.Reset         <tidx>          vider la table
 *   42  TableOperation.Insert        <tidx> <valeurs des colonnes SR2CLIN>
 *   43  TableOperation.Update        <tidx> <valeurs des colonnes clés ou SR2CL*>
 *   44  TableOperation.Write         <tidx> <valeurs des colonnes SR2CLIN>   (insert or replace)
 *   45  TableOperation.Delete        <tidx> <valeurs des clés>
 *   48/49/50 InsertAck/UpdateAck/DeleteAck <tidx> <la ligne IN/UP/DL telle qu'envoyée> : la ligne est
 *            marquée envoyée (ETAT_SYNC = SYNCPUSHED|SYNCACCEPT), ou effacée pour DeleteAck
 *   71  FileOperation.Send           <chemin>        le serveur demande un fichier listé en FUPL
 *   80  FileOperation.Receive        <chemin> <contenu base64>   fichier à écrire sous la racine
 *   35  PatchOperation.Available     <chemin>        patch reçu, annoncé par PatchEvent
 *   100-105 ErrorOperation           <message>       refus du serveur : rien n'est appliqué
 *            (101 DeviceIdError : l'identifiant est oublié, le terminal se réinscrira)
 *   2   SyncOperation.Finish         fin de la réponse (absent : CouldNotFindEnd)
 * Les lignes de tables sont appliquées dans une transaction. Chaque fichier demandé (71) est ensuite
 * posté seul à ServerURL?dvcId=<id>&file=<chemin> ; le serveur répond "79\t<chemin>\t<taille>\t<crc32>\t"
 * (FileOperation.Sync) et le fichier est effacé si taille et CRC sont les siens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Milerix.Harmonie.Interfaces;

namespace Milerix.Harmonie
{
    public static class HarmonieVersion
    {
        public static Version Version => typeof(SyncHelper).Assembly.GetName().Version;
    }

    public class SyncHelper
    {
        private static readonly HttpClient Http = new HttpClient();
        private readonly SemaphoreSlim _running = new SemaphoreSlim(1, 1);

        public static SyncHelper Instance { get; private set; }

        public IConfiguration Conf { get; private set; }
        public Project Project => Conf?.GetDefaultProject();
        public Protocol Protocol { get; private set; }
        internal IDataProvider DataProvider { get; private set; }
        internal IFileStream FileStream { get; } = new FileStream();
        public IRootPath RootPath { get; private set; }
        public IDeviceInfo DeviceInfo { get; private set; }
        public IMDMHelper MDMHelper { get; } = new MDMHelper();
        public HarmonieEvents Events { get; } = new HarmonieEvents();
        public SyncAllow nSyncAllow { get; set; } = SyncAllow.IfData;
        public ErrorCodes LastErrorCode { get; private set; }

        /// <summary>
        /// Crée le moteur sur la racine (dossier privé de l'application si usePrivate) et charge HRTCONFIG.xml,
        /// ou la configuration par défaut s'il n'y en a pas
        /// </summary>
        public static async Task CreateInstanceAsync(string root, bool usePrivate)
        {
            var helper = new SyncHelper();
            Instance = helper;
            helper.RootPath = new RootPath(root, usePrivate);
            LogManager.Logger = new Logger(new LogFileManager());
            helper.DeviceInfo = new DeviceInfo();
            helper.Conf = await new ConfigurationManagerAndroid().LoadConfiguration();
        }

        public Task<bool> DoPatch(string patchPath, bool autoKill) => new PatchApplier().DoPatch(patchPath, autoKill);

        /// <summary>Copie tout ce qui est sous la racine dans publicDir</summary>
        public Task RevealRootInPublic(string publicDir) => Task.Run(() =>
        {
            string root = RootPath.PlatformRootPath;
            foreach (var file in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
            {
                string dest = Path.Combine(publicDir, Path.GetRelativePath(root, file));
                Directory.CreateDirectory(Path.GetDirectoryName(dest));
                File.Copy(file, dest, true);
            }
        });

        /// <summary>
        /// Une synchro ; une autre déjà en cours la laisse finir. LastErrorCode dit comment elle s'est terminée,
        /// l'événement Finish porte le message d'erreur.
        /// </summary>
        public async Task StartAsync()
        {
            if (!_running.Wait(0))
            {
                LogManager.Logger.Warn("StartAsync : synchro déjà en cours");
                return;
            }
            string message = null;
            bool network = false;
            try
            {
                Events.OnSyncOperations(SyncOperation.Start);
                await SyncAsync();
                LastErrorCode = ErrorCodes.SendReceiveOk;
            }
            catch (HarmonieException e)
            {
                LastErrorCode = e.CurrentError;
                message = e.HarmonieMessage;
            }
            catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException)
            {
                network = true;
                LastErrorCode = e is HttpRequestException ? ErrorCodes.CouldNotConnectToNetwork : ErrorCodes.SendOrReceiveTimedOut;
                message = e.Message;
            }
            catch (Exception e)
            {
                LastErrorCode = ErrorCodes.SendOrReceiveFailed;
                message = e.Message;
            }
            finally
            {
                DataProvider?.CloseDB();
                var project = Project;
                if (project != null)
                {
                    if (LastErrorCode == ErrorCodes.SendReceiveOk)
                        project.SyncErrors = project.ConnErrors = 0;
                    else if (network)
                    {
                        project.ConnErrors++;
                        project.ConnErrorsTotal++;
                    }
                    else
                    {
                        project.SyncErrors++;
                        project.SyncErrorsTotal++;
                    }
                    await Conf.Save();
                }
                _running.Release();
            }
            if (LastErrorCode != ErrorCodes.SendReceiveOk)
                LogManager.Logger.ErrorFormat("Synchro {0} {1}", LastErrorCode, message);
            Events.OnSyncOperations(SyncOperation.Finish, message);
        }

        private async Task SyncAsync()
        {
            var project = Project ?? throw new HarmonieException(ErrorCodes.ProjectConfigurationError, Conf?.DefaultProject);
            if (nSyncAllow == SyncAllow.Disabled)
                throw new HarmonieException(ErrorCodes.SyncIsNotAllowed);
            Protocol = await Conf.LoadProtocolAsync(project);
            DataProvider = new MyPlatFormDbProviderFactory().GetDataProvider(Conf.DbFlavour)
                ?? throw new HarmonieException(ErrorCodes.NoDatabaseIsDefined, Conf.DbFlavour.ToString());
            if (!DataProvider.ConnectToDB(project.ConnectionString, false))
                throw new HarmonieException(ErrorCodes.CouldNotConnectToDatabase, project.ConnectionString);

            var buffer = new MemoryStream();
            var writer = new StreamWriter(buffer, new UTF8Encoding(false));
            var preparer = new SyncDataPreparer(writer);
            if (!await preparer.PrepareSyncData())
                return;
            writer.Flush();

            List<string> files;
            try
            {
                var encoding = project.ActiveConnection.UnicodeTransfer ? Encoding.UTF8 : Encoding.Latin1;
                var reply = await PostAsync(project.ActiveConnection.ServerURL, new StringContent(Encoding.UTF8.GetString(buffer.ToArray()), encoding, "text/plain"));
                files = await ApplyAsync(project, reply);
            }
            catch (Exception)
            {
                await preparer.RevertGPS2Sent(ErrorCodes.SendOrReceiveFailed);
                throw;
            }
            await preparer.RevertGPS2Sent(ErrorCodes.SendReceiveOk);
            project.LastSync = DateTime.Now;
            project.StableLastSync = StableLastSync.Stable;

            foreach (var file in files)
                await SendFileAsync(project, file);
        }

        private async Task<List<(int Code, string[] Fields)>> PostAsync(string url, HttpContent content)
        {
            Events.OnSyncOperations(SyncOperation.OpenConnection, url);
            Events.OnSyncOperations(SyncOperation.DataSend);
            using (var response = await Http.PostAsync(url, content))
            {
                if (!response.IsSuccessStatusCode)
                    throw new HarmonieException(ErrorCodes.SendOrReceiveError, $"HTTP {(int)response.StatusCode} {response.ReasonPhrase}");
                Events.OnSyncOperations(SyncOperation.DataReceive);
                string text = await response.Content.ReadAsStringAsync();
                Events.OnSyncOperations(SyncOperation.CloseConnection);
                return text.Split('\n', StringSplitOptions.RemoveEmptyEntries)
                           .Select(line => line.TrimEnd('\r').Split('\t'))
                           .Select(parts => (int.TryParse(parts[0], out int code) ? code : -1, parts.Skip(1).Take(parts.Length - 2).ToArray()))
                           .ToList();
            }
        }

        /// <summary>Applique la réponse ; rend les fichiers que le serveur demande</summary>
        private async Task<List<string>> ApplyAsync(Project project, List<(int Code, string[] Fields)> reply)
        {
            if (reply.Count == 0 || reply[0].Code != (int)SyncOperation.Start)
                throw new HarmonieException(ErrorCodes.CoulNotFindBegin);
            if (reply[reply.Count - 1].Code != (int)SyncOperation.Finish)
                throw new HarmonieException(ErrorCodes.CouldNotFindEnd);
            var error = reply.FirstOrDefault(l => l.Code >= (int)ErrorOperation.Error && l.Code <= (int)ErrorOperation.Stop);
            if (error.Fields != null)
            {
                if (error.Code == (int)ErrorOperation.DeviceIdError)
                    project.DeviceId = string.Empty;
                throw new HarmonieException(ErrorCodes.SendOrReceiveFailed, error.Fields.FirstOrDefault()?.UnProtect());
            }

            var files = new List<string>();
            var patches = new List<string>();
            DataProvider.BeginTransaction();
            foreach (var (code, fields) in reply)
            {
                if (code >= (int)TableOperation.PrepareTable && code <= (int)TableOperation.DeleteNak)
                    ApplyTable((TableOperation)code, int.Parse(fields[0]), fields.Skip(1).ToList());
                else if (code == (int)CommandOperation.NewDevice)
                    project.DeviceId = fields[0];
                else if (code == (int)FileOperation.Send)
                    files.Add(fields[0].UnProtect());
                else if (code == (int)FileOperation.Receive)
                {
                    string path = fields[0].UnProtect();
                    using (var file = await FileStream.WriteStreamAsync(path))
                        await file.WriteAsync(Convert.FromBase64String(fields[1]));
                    Events.OnFileOperation(FileOperation.Receive, 0, path);
                }
                else if (code == (int)PatchOperation.Available)
                    patches.Add(fields[0].UnProtect());
            }
            DataProvider.Commit();
            foreach (var patch in patches)
                Events.OnPatchOperation(PatchOperation.Available, patch);
            return files;
        }

        private void ApplyTable(TableOperation operation, int tidx, List<string> values)
        {
            var table = Protocol.Tables.Find(t => t.Tidx == tidx)
                ?? throw new HarmonieException(ErrorCodes.ProtocolWasMissing, $"table {tidx}");
            bool ok;
            switch (operation)
            {
                case TableOperation.Reset:
                    ok = DataProvider.ExecuteNonQuery(table.Requests.ResetTable) >= 0;
                    break;
                case TableOperation.Insert:
                    ok = DataProvider.Insert(table.Requests.Insert, table.TranformInsert(values));
                    break;
                case TableOperation.Write:
                    ok = DataProvider.InsertOrReplace(table.Requests.InsertOrReplace, table.TranformInsert(values));
                    break;
                case TableOperation.Update:
                    table.TranformUpdate(values, out var set, out var where);
                    ok = DataProvider.Update(table.Requests.Update, set, where);
                    break;
                case TableOperation.Delete:
                    ok = DataProvider.Delete(table.Requests.Delete, table.TranformWhere(values)) >= 0;
                    break;
                case TableOperation.InsertAck:
                case TableOperation.UpdateAck:
                    var keys = operation == TableOperation.InsertAck ? table.GetInsertAck(values) : table.GetUpdatetAck(values);
                    ok = DataProvider.Update(table.Requests.UpdateAck, new object[] { (int)(EtatSync.SYNCPUSHED | EtatSync.SYNCACCEPT), DateTime.Now }, table.TranformWhere(keys));
                    break;
                case TableOperation.DeleteAck:
                    ok = DataProvider.Delete(table.Requests.Delete, table.TranformWhere(table.GetDeletetAck(values))) >= 0;
                    break;
                default:
                    LogManager.Logger.WarnFormat("Opération {0} ignorée sur {1}", operation, table.Name);
                    return;
            }
            if (!ok)
            {
                Events.OnTableOperations(TableOperation.DbException, table.Tidx, table.Name);
                throw new HarmonieException(ErrorCodes.DatabaseException, DataProvider.LastException?.Message);
            }
            Events.OnTableOperations(operation, table.Tidx, table.Name);
        }

        /// <summary>Poste un fichier demandé ; il est effacé quand le serveur l'a reçu entier</summary>
        private async Task SendFileAsync(Project project, string path)
        {
            var info = new HarmonieFileInfo();
            info.FromRelativePath(path, RootPath.PlatformRootPath);
            if (!info.Exists())
                return;
            await info.ComputeCRC();
            Events.OnSyncOperations(SyncOperation.UploadFile, path);
            var url = $"{project.ActiveConnection.ServerURL}?dvcId={Uri.EscapeDataString(project.DeviceId)}&file={Uri.EscapeDataString(path)}";
            var ack = (await PostAsync(url, new ByteArrayContent(await File.ReadAllBytesAsync(info.AbsolutePath))))
                .FirstOrDefault(l => l.Code == (int)FileOperation.Sync);
            if (ack.Fields == null || ack.Fields.Length < 3 || ack.Fields[1] != info.FileSize.ToString() || ack.Fields[2] != info.Crc32.ToString())
                throw new HarmonieException(ErrorCodes.SendOrReceiveError, "Fichier mal reçu : " + path);
            await FileStream.DeleteFileAsync(path);
            Events.OnFileOperation(FileOperation.Send, 0, path);
        }
    }
}
