/*
 * Moves files between the device file system, reached through the IFileSystem dependency service,
 * and the "inspectionstorage" blob container in Azure Storage. Both directions name the blob by
 * joining the account ID and the file name, while the local path comes from the file name alone.
 * Upload replaces any existing blob by sending the file as fixed-size blocks and then committing
 * the block list; Download streams an existing blob into a local write stream. GetStorageAccount
 * and GetContainer give each call its client and container.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Auth;
using Microsoft.WindowsAzure.Storage.Blob;
using Xamarin.Forms;
using Pribedor.Interfaces;
using XLabs.Cryptography;

namespace Pribedor.Controllers
{
    public class AzureStorageUtils
    {
		public static async Task Upload(string accountID, string file)
		{
            var fileSystem = DependencyService.Get<IFileSystem>();
            var blobClient = GetStorageAccount().CreateCloudBlobClient();
            
            // The blob name is the account ID followed directly by the file name, e.g. "42" and
            // "a.jpg" give "42a.jpg"; Download builds the name the same way, so both must agree.
            var szFile = accountID + file;

            var container = await GetContainer("inspectionstorage", blobClient, BlobContainerPublicAccessType.Off);

            var oldBlob = container.GetBlobReference(szFile);
            // An existing blob under this name is deleted first, so the upload replaces it.
            if(await oldBlob.ExistsAsync())
            {
                await oldBlob.DeleteAsync();
            }

            var blob = container.GetBlockBlobReference(szFile);
			
            var filePath = fileSystem.GetFilePath(file);
            var fileStream = fileSystem.GetReadStream(filePath);

            // A 600 KiB file is sent as blocks of 256, 256 and 88 KiB; an empty file sends no
            // blocks and commits an empty list.
            var blockSize = 256 * 1024; // 256 kb
            var fileSize = fileStream.Length;
            var blockIDs = new List<string>();
			var blockNumber = 0;
			
			try
			{
				int bytesRead = 0;
				int bytesToRead;
				long bytesLeft = fileSize;

                while (bytesLeft > 0)
                {
                    blockNumber++;
                    if (bytesLeft >= blockSize)
					{
                        bytesToRead = blockSize;
                    }
                    else
                    {
                        bytesToRead = (int)bytesLeft;
                    }

                    // The number is zero-padded to seven digits so that every ID has the same
                    // length, as Azure requires for all block IDs of one blob, and then
                    // Base64-encoded.
                    string blockId =
						Convert.ToBase64String(ASCIIEncoding.UTF8.GetBytes(string.Format("BlockId{0}", (blockNumber).ToString("0000000"))));
                    blockIDs.Add(blockId);

                    byte[] buffer = new byte[bytesToRead];

                    fileStream.Read(buffer, 0, bytesToRead);

					// The block's MD5 goes with it, so the service can check that the block
					// arrived intact.
					var hashed = Convert.ToBase64String(new MD5CryptoServiceProvider().ComputeHash(buffer), 0, 16);

                    try
                    {
                        await blob.PutBlockAsync(blockId, new MemoryStream(buffer), hashed);
                    }
                    catch (Exception e)
                    {
                        throw e;
                    }

                    bytesRead += bytesToRead;
                    bytesLeft -= bytesToRead;
                }

                // The blocks stay uncommitted until this call, which joins them into the blob in
                // list order.
                await blob.PutBlockListAsync(blockIDs);
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                // The read stream is closed through the file-system service whether or not the
                // upload failed.
                fileSystem.Close(fileStream);
            }
		}

		public static async Task Download(string accountID, string file)
		{
            try
            {            
                var blobClient = GetStorageAccount().CreateCloudBlobClient();                
                var szFile = accountID + file;

                var container = await GetContainer("inspectionstorage", blobClient, BlobContainerPublicAccessType.Off);
                
                var blob = container.GetBlobReference(szFile);
                
                // A missing blob raises an exception rather than creating an empty local file.
                if (await blob.ExistsAsync())
                {
                    var fileSystem = DependencyService.Get<IFileSystem>();
                    var filePath = fileSystem.GetFilePath(file);
                    var stream = fileSystem.GetWriteStream(filePath);

                    try
                    {
                        await blob.DownloadToStreamAsync(stream);
                        // The stream is flushed before it is closed in the finally block, so
                        // buffered data reaches the file.
                        await fileSystem.FlushWriteStream(stream);
                    }
                    finally
                    {
                        fileSystem.Close(stream);
                    }
                }
                else
                {
                    throw new Exception("The file does not exist on the server");
                }
            }
            catch (Exception e)
            {
                throw e;
            }
		}

        private static CloudStorageAccount GetStorageAccount()
        {
			// A non-empty PRIBEDOR_STORAGE connection string takes precedence; otherwise the
			// account is built from the fixed name and key below, over HTTPS.
			if (Environment.GetEnvironmentVariable("PRIBEDOR_STORAGE") is string setting && setting.Length > 0)
				return CloudStorageAccount.Parse(setting);
			var account = "YOUR_STORAGE_ACCOUNT";
			var key = "YOUR_STORAGE_ACCOUNT_KEY";
            var credentials = new StorageCredentials(account, key);
            return new CloudStorageAccount(credentials, true);
		}

        private static async Task<CloudBlobContainer> GetContainer(string name, CloudBlobClient client, BlobContainerPublicAccessType accessType)
        {
            // This builds only a client-side reference, and no request is made here.
            var container = client.GetContainerReference(name);

            return container;
        }
    }
}
