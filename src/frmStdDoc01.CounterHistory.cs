/*
 * Exports the counter history of every checked mobile to a CSV, Access MDB or PDF file, as chosen
 * by fileFormat (1, 2 or 3). After a save dialog it creates the target and writes a header. Then,
 * for each mobile, it syncs every checked counter through myDb, fetches that mobile's history for
 * the date range and writes one row per record. The writer objects are locals shared by the setup,
 * the row writes and four per-format cleanup blocks, which run on a stop request or at the end.
 * myParent.stop is polled between steps and is reset together with myDb.stop whenever the run is
 * cancelled.
 */
using ADODB;
using ADOX;
using AVL_Plus;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace AVL_Plus
{
	public partial class frmStdDoc01 : Form
	{
		/// <summary>
		/// fileFormat 1 writes tab-separated UTF-16 text, 2 writes an MDB with a mobiles table and
		/// a history table, and 3 writes a landscape A4 PDF with nine columns.
		/// </summary>
		private void runCounterHistory(int fileFormat)
		{
			// flag is set here and not changed in this method, so every fetched record reaches the
			// write switch below and is counted.
			bool flag = true;
			// When checked, the picker values are read as local time and converted to UTC for the
			// query, and the stored UTC stamps are converted back to local time for output.
			bool local = this.chkboxTimeZone.Checked;
			DateTime fechaInicio;
			DateTime fechaFinal;
			string counterFileName = "";
			// With exactly one counter checked, its description becomes part of the default file
			// name. For example, "Odómetro Total" is lowered, spaces become underscores and
			// accents are stripped, giving "odometro_total" and the name
			// "historial_de_odometro_total.csv".
			if (this.chklistEvents.CheckedItems.Count == 1)
			{
				counterFileName = ((counter)this.chklistEvents.CheckedItems[0]).description.ToLower();
				counterFileName = counterFileName.Replace(" ", "_");
				counterFileName = counterFileName.Replace("á", "a");
				counterFileName = counterFileName.Replace("é", "e");
				counterFileName = counterFileName.Replace("í", "i");
				counterFileName = counterFileName.Replace("ó", "o");
				counterFileName = counterFileName.Replace("ú", "u");
				counterFileName = counterFileName.Replace("ñ", "n");
			}
			else
			{
				// When no counter or several counters are checked, this generic name is used.
				counterFileName = "contadores";
			}
			if (local)
			{
				// Example: 08:00 picked on a machine at UTC-6 becomes 14:00 UTC.
				fechaInicio = this.dtpFechaInicio.Value.ToUniversalTime();
				fechaFinal = this.dtpFechaFinal.Value.ToUniversalTime();
			}
			else
			{
				fechaInicio = this.dtpFechaInicio.Value;
				fechaFinal = this.dtpFechaFinal.Value;
			}
			PdfWriter pdfWriter = null;
			Document document = null;
			PdfPTable pdfPTable = null;
			// Relative widths of the nine PDF columns. They sum to 9, so regId gets 0.5/9, about
			// 5.6% of the table width, and mDescription gets 2.3/9, about 25.6%.
			float[] relativeWidths = new float[9]
			{
				0.5f,
				0.3f,
				2.3f,
				0.6f,
				2.1f,
				0.9f,
				0.5f,
				0.9f,
				0.9f
			};
			Font font = new Font();
			font.Size = 8f;
			string separator = "\t";
			StreamWriter streamWriter = null;
			FileStream fileStream = null;
			OleDbConnection oleDbConnection = null;
			OleDbCommand oleDbCommand = null;
			// Text of the rows whose MDB insert failed, collected so it can be shown to the user
			// after the file is closed.
			string failedMobileRows = "";
			string failedCounterRows = "";
			dtOps dtOps = new dtOps();
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			switch (fileFormat)
			{
			case 1:
				saveFileDialog.Filter = "Archivo de texto de Excel (*.csv)|*.csv|Todos los archivos (*.*)|*.*";
				saveFileDialog.DefaultExt = "csv";
				break;
			case 2:
				saveFileDialog.Filter = "Base de datos de Access (*.mdb)|*.mdb|Todos los archivos (*.*)|*.*";
				saveFileDialog.DefaultExt = "mdb";
				break;
			case 3:
				saveFileDialog.Filter = "PDF (*.pdf)|*.pdf|Todos los archivos (*.*)|*.*";
				saveFileDialog.DefaultExt = "pdf";
				break;
			}
			// DefaultExt was set by the switch above, so the suggested name matches the chosen
			// format.
			saveFileDialog.FileName = string.Format("historial_de_{0}.{1}", counterFileName, saveFileDialog.DefaultExt);
			saveFileDialog.RestoreDirectory = true;
			saveFileDialog.AddExtension = true;
			// Cancelling the dialog returns before the form state or any file is touched.
			if (saveFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			string fileName = saveFileDialog.FileName;
			this.setWorkingState(true);
			this.logClear();
			this.logAdd("Preparando archivos para la operación.\r\n");
			// Any old file is removed first. If it cannot be deleted, the run ends here and the
			// working state is restored.
			if (File.Exists(fileName))
			{
				try
				{
					File.Delete(fileName);
				}
				catch (Exception ex)
				{
					MessageBox.Show("Error al sobrescribir el archivo.\r\n" + ex.Message);
					this.logAdd("Error al sobrescribir el archivo.\r\n");
					this.logAdd("Listo (Cancelado por error).\r\n");
					this.setWorkingState(false);
					return;
				}
			}
			// The ADOX catalog below creates the MDB file itself, so only CSV and PDF get a
			// FileStream. Because any old file was deleted, OpenOrCreate starts from an empty
			// file.
			if (fileFormat != 2)
			{
				fileStream = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.Write);
			}
			try
			{
				switch (fileFormat)
				{
				case 1:
					// Encoding.Unicode writes UTF-16 with a byte-order mark, so accented
					// descriptions keep their characters. The header names the nine columns in the
					// same order as each data line.
					streamWriter = new StreamWriter(fileStream, Encoding.Unicode);
					streamWriter.WriteLine(string.Concat(new string[]
					{
						"regId",
						separator,
						"mId",
						separator,
						"mDescription",
						separator,
						"counterId",
						separator,
						"counterDescription",
						separator,
						"Value",
						separator,
						"Unit",
						separator,
						"gps_datetime",
						separator,
						"system_datetime"
					}));
					break;
				case 2:
				{
					this.logAdd("Creando base de datos.\r\n");
					// The catalog creates the empty database file. Its connection is then closed
					// and released so the file can be reopened through OleDb for the CREATE TABLE
					// and INSERT statements.
					CatalogClass catalogClass = new CatalogClass();
					catalogClass.Create("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + fileName + ";Jet OLEDB:Engine Type=5");
					ADODB.Connection connection = catalogClass.ActiveConnection as ADODB.Connection;
					if (connection != null)
					{
						connection.Close();
					}
					catalogClass.ActiveConnection = null;
					catalogClass = null;
					string connectionString = "Provider = Microsoft.Jet.OLEDB.4.0;Data Source = " + fileName + ";";
					oleDbConnection = new OleDbConnection(connectionString);
					oleDbCommand = new OleDbCommand();
					oleDbCommand.Connection = oleDbConnection;
					oleDbConnection.Open();
					// mList is keyed by mId and countersLog by regId, so inserting a key a second
					// time fails and lands in the failure handling below.
					oleDbCommand.CommandText = "CREATE TABLE `mList` (`mId` CHAR(4) NOT NULL PRIMARY KEY, `mDescription` CHAR(60), `mPlaca` CHAR(20), `mDevice` CHAR(15), `mDevice_version` CHAR(7), `mImei` CHAR(15), `mPhoneNumber` CHAR(15), `mDriverId` CHAR(15), `mActivo` CHAR(1));";
					oleDbCommand.ExecuteNonQuery();
					this.logAdd("Se creó la tabla de móviles.\r\n");
					oleDbCommand.CommandText = "CREATE TABLE `countersLog` (`regId` CHAR(15) NOT NULL PRIMARY KEY, `mId` CHAR(4), `counterId` CHAR(1), `counterDescription` CHAR(100), `value` INTEGER, `unit` CHAR(30), `gps_datetime` CHAR(19), `system_datetime` CHAR(19))";
					oleDbCommand.ExecuteNonQuery();
					this.logAdd("Se creó la tabla de historial.\r\n");
					break;
				}
				case 3:
					// The header is its own gray-backed table. Each data row is later added as a
					// separate one-row table with the same widths, so the columns line up.
					document = new Document(PageSize.A4.Rotate());
					document.SetMargins(10f, 10f, 10f, 10f);
					pdfWriter = PdfWriter.GetInstance(document, fileStream);
					document.Open();
					pdfPTable = new PdfPTable(relativeWidths);
					pdfPTable.WidthPercentage = 100f;
					pdfPTable.DefaultCell.BackgroundColor = BaseColor.LightGray;
					pdfPTable.AddCell(new Phrase("regId", font));
					pdfPTable.AddCell(new Phrase("mId", font));
					pdfPTable.AddCell(new Phrase("mDescription", font));
					pdfPTable.AddCell(new Phrase("counterId", font));
					pdfPTable.AddCell(new Phrase("counterDescription", font));
					pdfPTable.AddCell(new Phrase("Value", font));
					pdfPTable.AddCell(new Phrase("Unit", font));
					pdfPTable.AddCell(new Phrase("gps_datetime", font));
					pdfPTable.AddCell(new Phrase("system_datetime", font));
					document.Add(pdfPTable);
					break;
				}
			}
			catch (Exception ex2)
			{
				MessageBox.Show("Error al crear el archivo.\r\n" + ex2.Message);
				this.logAdd("Error al crear el archivo.\r\n");
				this.logAdd("Cancelado");
				// Releases whatever was opened before the failure, then restores the form's
				// working state before returning.
				if (oleDbConnection != null)
				{
					oleDbConnection.Close();
				}
				if (fileStream != null)
				{
					fileStream.Dispose();
				}
				this.setWorkingState(false);
				return;
			}
			this.logAdd("Móviles a consultar " + this.chklistMovilesOrFleets.CheckedItems.Count.ToString() + ".\r\n");
			// Runs once with the "counters_log" name, before the first mobile is synced and
			// fetched.
			this.myDb.clearData("counters_log");
			for (int i = 0; i < this.chklistMovilesOrFleets.CheckedItems.Count; i++)
			{
				// Pumps pending UI messages so the form stays responsive and the stop check sees
				// any change made meanwhile.
				Application.DoEvents();
				// This is the stop check before each mobile. It closes the output the same way as
				// the final cleanup and resets both stop flags, so the next run does not begin
				// cancelled.
				if (this.myParent.stop)
				{
					this.logAdd("Cancelado.\r\n");
					switch (fileFormat)
					{
					case 1:
						// Closing the StreamWriter flushes buffered lines, so a cancelled CSV
						// keeps the rows written so far.
						streamWriter.Close();
						fileStream.Dispose();
						break;
					case 2:
						oleDbCommand = null;
						oleDbConnection.Close();
						oleDbConnection = null;
						break;
					case 3:
						try
						{
							if (pdfWriter != null)
							{
								pdfWriter.Close();
							}
						}
						catch
						{
						}
						if (document != null)
						{
							document.Close();
						}
						if (fileStream != null)
						{
							fileStream.Dispose();
						}
						break;
					}
					this.setWorkingState(false);
					this.myParent.stop = false;
					this.myDb.stop = false;
					return;
				}
				suMobile suMobile = (suMobile)this.chklistMovilesOrFleets.CheckedItems[i];
				this.logAdd("Móvil ID: " + suMobile.mId + " - Descripción: " + suMobile.mDescription + ". ");
				switch (fileFormat)
				{
				case 2:
					try
					{
						// Text values pass through access_escape before being placed between
						// quotes; mDriverId is only converted with ToString.
						oleDbCommand.CommandText = "INSERT INTO `mList` VALUES ('" + this.myParent.access_escape(suMobile.mId) + "', '" + this.myParent.access_escape(suMobile.mDescription) + "', '" + this.myParent.access_escape(suMobile.mPlaca) + "', '" + this.myParent.access_escape(suMobile.mDevice) + "', '" + this.myParent.access_escape(suMobile.mDevice_version) + "', '" + this.myParent.access_escape(suMobile.mImei) + "', '" + this.myParent.access_escape(suMobile.mPhoneNumber) + "', '" + suMobile.mDriverId.ToString() + "', '" + this.myParent.access_escape(suMobile.mActivo) + "');";
						oleDbCommand.ExecuteNonQuery();
					}
					catch
					{
						// A failed mobile insert does not stop the export. The mobile's values are
						// kept as a tuple line for the report window.
						failedMobileRows = string.Concat(new string[]
						{
							failedMobileRows,
							"('",
							this.myParent.access_escape(suMobile.mId),
							"', '",
							this.myParent.access_escape(suMobile.mDescription),
							"', '",
							this.myParent.access_escape(suMobile.mPlaca),
							"', '",
							this.myParent.access_escape(suMobile.mDevice),
							"', '",
							this.myParent.access_escape(suMobile.mDevice_version),
							"', '",
							this.myParent.access_escape(suMobile.mImei),
							"', '",
							this.myParent.access_escape(suMobile.mPhoneNumber),
							"', '",
							suMobile.mDriverId.ToString(),
							"', '",
							this.myParent.access_escape(suMobile.mActivo),
							"')\r\n"
						});
					}
					break;
				}
				// Each checked counter is synced separately for this mobile and the date range.
				foreach (counter current in this.chklistEvents.CheckedItems)
				{
					try
					{
						this.myDb.syncCounterHistory(suMobile.mId, current, fechaInicio, fechaFinal);
						continue;
					}
					catch (Exception ex3)
					{
						// An exception with an empty message is treated as a stop request: it sets
						// myParent.stop and leaves the counter loop, and the check below does the
						// cleanup. Any other message is shown, and the next counter is tried.
						if (ex3.Message == "")
						{
							this.myParent.stop = true;
							break;
						}
						MessageBox.Show(ex3.Message);
						continue;
					}
				}
				Application.DoEvents();
				if (this.myParent.stop)
				{
					this.logAdd("Cancelado.\r\n");
					switch (fileFormat)
					{
					case 1:
						streamWriter.Close();
						fileStream.Dispose();
						break;
					case 2:
						oleDbCommand = null;
						oleDbConnection.Close();
						oleDbConnection = null;
						break;
					case 3:
						try
						{
							if (pdfWriter != null)
							{
								pdfWriter.Close();
							}
						}
						catch
						{
						}
						if (document != null)
						{
							document.Close();
						}
						if (fileStream != null)
						{
							fileStream.Dispose();
						}
						break;
					}
					this.setWorkingState(false);
					this.myParent.stop = false;
					this.myDb.stop = false;
					return;
				}
				// One fetch is made per mobile, after all of its checked counters were synced. A
				// null or empty array is logged as having no records.
				suCounterLog[] counterHistory = this.myDb.getCounterHistory(suMobile.mId, fechaInicio, fechaFinal);
				if (counterHistory != null && counterHistory.Count<suCounterLog>() > 0)
				{
					int rowsWritten = 0;
					for (int j = 0; j < counterHistory.Count<suCounterLog>(); j++)
					{
						Application.DoEvents();
						if (this.myParent.stop)
						{
							this.logAdd("Cancelado.\r\n");
							switch (fileFormat)
							{
							case 1:
								streamWriter.Close();
								fileStream.Dispose();
								break;
							case 2:
								oleDbCommand = null;
								oleDbConnection.Close();
								oleDbConnection = null;
								break;
							case 3:
								try
								{
									if (pdfWriter != null)
									{
										pdfWriter.Close();
									}
								}
								catch
								{
								}
								if (document != null)
								{
									document.Close();
								}
								if (fileStream != null)
								{
									fileStream.Dispose();
								}
								break;
							}
							this.setWorkingState(false);
							this.myParent.stop = false;
							this.myDb.stop = false;
							return;
						}
						string gpsDateStr;
						// A stamp equal to "0000-00-00 00:00:00" is kept as text. Any other stamp
						// is parsed as UTC and rewritten in local time as "yyyy-MM-dd HH:mm:ss",
						// which is 19 characters and matches the CHAR(19) columns.
						if (local && counterHistory[j].gps_UTC != "0000-00-00 00:00:00")
						{
							DateTime value = dtOps.getFromStr(counterHistory[j].gps_UTC, DateTimeKind.Utc);
							value = value.ToLocalTime();
							gpsDateStr = value.ToString("yyyy-MM-dd HH:mm:ss");
						}
						else
						{
							gpsDateStr = counterHistory[j].gps_UTC;
						}
						string systemDateStr;
						if (local && counterHistory[j].system_UTC != "0000-00-00 00:00:00")
						{
							DateTime value = dtOps.getFromStr(counterHistory[j].system_UTC, DateTimeKind.Utc);
							value = value.ToLocalTime();
							systemDateStr = value.ToString("yyyy-MM-dd HH:mm:ss");
						}
						else
						{
							systemDateStr = counterHistory[j].system_UTC;
						}
						if (flag)
						{
							switch (fileFormat)
							{
							case 1:
								streamWriter.WriteLine(string.Concat(new string[]
								{
									counterHistory[j].regId.ToString(),
									separator,
									counterHistory[j].mId,
									separator,
									this.myParent.csv_filter(suMobile.mDescription),
									separator,
									counterHistory[j].counterId.ToString(),
									separator,
									counterHistory[j].description,
									separator,
									counterHistory[j].value.ToString(),
									separator,
									counterHistory[j].unit,
									separator,
									gpsDateStr,
									separator,
									systemDateStr
								}));
								break;
							case 2:
								try
								{
									oleDbCommand.CommandText = string.Concat(new string[]
									{
										"INSERT INTO `countersLog` VALUES ('",
										counterHistory[j].regId.ToString(),
										"','",
										this.myParent.access_escape(counterHistory[j].mId),
										"','",
										counterHistory[j].counterId.ToString(),
										"','",
										this.myParent.access_escape(counterHistory[j].description),
										"','",
										counterHistory[j].value.ToString(),
										"','",
										this.myParent.access_escape(counterHistory[j].unit),
										"','",
										this.myParent.access_escape(gpsDateStr),
										"','",
										this.myParent.access_escape(systemDateStr),
										"')"
									});
									oleDbCommand.ExecuteNonQuery();
								}
								catch
								{
									// After a failed insert, the same command counts rows with
									// this regId. If the row already exists, the failure was a
									// duplicate and is dropped; if not, the values are added to
									// the report text.
									oleDbCommand.CommandText = "SELECT COUNT(*) FROM `countersLog` WHERE `regId` = '" + counterHistory[j].regId.ToString() + "'";
									int existingRows = (int)oleDbCommand.ExecuteScalar();
									if (existingRows == 0)
									{
										failedCounterRows = string.Concat(new string[]
										{
											failedCounterRows,
											"('",
											counterHistory[j].regId.ToString(),
											"','",
											this.myParent.access_escape(counterHistory[j].mId),
											"','",
											counterHistory[j].counterId.ToString(),
											"','",
											this.myParent.access_escape(counterHistory[j].description),
											"','",
											counterHistory[j].value.ToString(),
											"','",
											this.myParent.access_escape(counterHistory[j].unit),
											"','",
											this.myParent.access_escape(gpsDateStr),
											"','",
											this.myParent.access_escape(systemDateStr),
											"')\r\n"
										});
									}
								}
								break;
							case 3:
							{
								// Each record becomes a one-row table that reuses relativeWidths
								// and font, so it aligns under the header table.
								PdfPTable pdfPTable2 = new PdfPTable(relativeWidths);
								pdfPTable2.WidthPercentage = 100f;
								pdfPTable2.AddCell(new Phrase(counterHistory[j].regId.ToString(), font));
								pdfPTable2.AddCell(new Phrase(counterHistory[j].mId.ToString(), font));
								pdfPTable2.AddCell(new Phrase(suMobile.mDescription.ToString(), font));
								pdfPTable2.AddCell(new Phrase(counterHistory[j].counterId.ToString(), font));
								pdfPTable2.AddCell(new Phrase(Convert.ToString(counterHistory[j].description), font));
								pdfPTable2.AddCell(new Phrase(counterHistory[j].value.ToString(), font));
								pdfPTable2.AddCell(new Phrase(counterHistory[j].unit.ToString(), font));
								pdfPTable2.AddCell(new Phrase(gpsDateStr.ToString(), font));
								pdfPTable2.AddCell(new Phrase(systemDateStr.ToString(), font));
								document.Add(pdfPTable2);
								break;
							}
							}
							// Counts only rows that went through the write switch, for the log
							// line below.
							rowsWritten++;
						}
					}
					this.logAdd("Ok (" + rowsWritten.ToString() + " registros).\r\n");
					counterHistory = null;
				}
				else
				{
					this.logAdd("Ok (sin registros).\r\n");
				}
			}
			// Final cleanup per format. For MDB, any collected failures are listed in a frmLog
			// window after the connection is closed.
			switch (fileFormat)
			{
			case 1:
			{
				streamWriter.Close();
				fileStream.Dispose();
				break;
			}
			case 2:
			{
				oleDbCommand = null;
				oleDbConnection.Close();
				oleDbConnection = null;
				if (failedMobileRows != "" || failedCounterRows != "")
				{
					frmLog frmLog = new frmLog();
					frmLog.txtLog.Text = "Por errores no identificados los siguientes registros no pudieron ser guardados:\r\n\r\n";
					if (failedMobileRows != "")
					{
						frmLog.txtLog.Text = frmLog.txtLog.Text + "En la tabla `mList`:\r\n" + failedMobileRows + "\r\n";
					}
					if (failedCounterRows != "")
					{
						frmLog.txtLog.Text = frmLog.txtLog.Text + "En la tabla `countersLog`:\r\n" + failedCounterRows + "\r\n";
					}
					frmLog.Show();
				}
				break;
			}
			case 3:
			{
				try
				{
					// An exception while closing the writer is ignored so that the document close
					// and the stream disposal still run.
					if (pdfWriter != null)
					{
						pdfWriter.Close();
					}
				}
				catch
				{
				}
				if (document != null)
				{
					document.Close();
				}
				if (fileStream != null)
				{
					fileStream.Dispose();
				}
				break;
			}
			}
			this.logAdd("Listo.\r\n");
			// On Yes, Process.Start receives the path and opens it with the program associated
			// with its extension. A failure only shows a message.
			DialogResult dialogResult = MessageBox.Show("Proceso terminado. \r\n¿Desea abrir el archivo generado?", "Listo", MessageBoxButtons.YesNo);
			if (dialogResult == DialogResult.Yes)
			{
				try
				{
					Process.Start(fileName);
				}
				catch (Exception ex4)
				{
					MessageBox.Show(string.Format("No se pudo abrir el archivo.\r\n Error: [{0}]", ex4.Message));
				}
			}
			this.setWorkingState(false);
		}
	}
}
