/*
 * Runs one Python script as a child process and serves it over its standard streams. Each
 * non-empty stdout line is treated as a JSON request: it is logged as RawInput, answered through
 * ScriptAction.RequestExecute and written back as one stdin line. Stderr lines are logged as
 * Error. Execute blocks until the process exits and returns its exit code, and an instance allows
 * one run at a time.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Diagnostics;


namespace ScriptProcess
{
    internal class ScriptExecutor
    {

        FunctionProvider functionProvider;

        /// <summary>
        /// Non-null only while a run is in progress; Execute refuses to start while it is set, and
        /// Kill uses it to stop the running script.
        /// </summary>
        Process process = null;

        /// <summary>
        /// Set once the exit code has been read, just before the process object is disposed, so
        /// Kill no longer touches it.
        /// </summary>
        bool process_end = false;



        public ScriptExecutor(FunctionProvider fp)
        {
            functionProvider = fp;
        }


        public void Kill()
        {
            if (process != null && !process_end)
            {
                if (!process.HasExited)
                {
                    process.Kill();
                    // Gives the process up to one second to exit after being killed; Execute's own
                    // wait loop then finishes the run.
                    process.WaitForExit(1000);
                }
            }
        }



        public int Execute(string programPath, string filePath, string param,string userLibPath=null)
        {
            if (process != null)
            {
                throw new ScriptException("Script Multipul Starts");
            }

            return executePython(programPath, filePath, param, userLibPath);
        }



        int executePython(string programPath, string filePath, string param,string userLibPath =null)
        {
            if (!File.Exists(programPath))
            {
                throw new ScriptException("Not Found Python Program : " + programPath);
            }
            if (!File.Exists(filePath))
            {
                throw new ScriptException("Not Found Script File : " + filePath);
            }

            if (userLibPath != null && !Directory.Exists(userLibPath))
            {
                throw new ScriptException("Not Found User Library : " + userLibPath);
            }

            int ret = Int32.MaxValue;

            ProcessStartInfo startInfo = new ProcessStartInfo(programPath);
            // ArgumentList quotes each entry, so paths with spaces reach Python as single
            // arguments; ScriptProcessor passes an empty string as the second one.
            startInfo.ArgumentList.Add(filePath);
            startInfo.ArgumentList.Add(param);

            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            startInfo.WorkingDirectory = Directory.GetCurrentDirectory();

            startInfo.StandardOutputEncoding = Encoding.UTF8;
            startInfo.StandardErrorEncoding = Encoding.UTF8;

            startInfo.RedirectStandardInput = true;
            startInfo.RedirectStandardOutput = true;
            startInfo.RedirectStandardError = true;


            if (userLibPath!=null)
            {
                string pypath = "";
                if (startInfo.EnvironmentVariables.ContainsKey("PYTHONPATH"))
                {//環境変数が既にある場合
                    pypath = startInfo.EnvironmentVariables["PYTHONPATH"];
                }
                // The user library is appended after any inherited PYTHONPATH, so existing entries
                // are searched first.
                startInfo.EnvironmentVariables["PYTHONPATH"] = pypath + Path.PathSeparator + userLibPath;
            }

            process_end = false;
            using (Process process = this.process = new Process() { StartInfo = startInfo, EnableRaisingEvents = true })
            {
                StreamWriter pyStreamWriter = null;

                process.OutputDataReceived += (sender, argv) =>
                {
                    if (string.IsNullOrEmpty(argv.Data)) return;

                    functionProvider.LogOutput(ScriptTraceTypes.RawInput, argv.Data);

                    // スクリプト側のリクエストに対する処理
                    var res = ScriptAction.RequestExecute(functionProvider, argv.Data);
                    if (res != null)
                    {
                        try
                        {
                            // Sent from the handler itself, so the next request line is handled
                            // only after this reply is written. The null check covers lines
                            // arriving before pyStreamWriter is assigned after Start.
                            pyStreamWriter?.WriteLine(res);
                        }
                        catch (IOException)
                        {//中断されたスクリプトは既に終了している（パイプが閉じている）
                        }
                    }
                };


                process.ErrorDataReceived += (sender, argv) =>
                {
                    if (string.IsNullOrEmpty(argv.Data)) return;

                    string str = argv.Data + Environment.NewLine;

                    functionProvider.LogOutput(ScriptTraceTypes.Error, str);
                };

                process.Start();
                pyStreamWriter = process.StandardInput;
                // AutoFlush pushes each response to the script at once; without it, replies could
                // sit in the buffer while the script waits for them.
                pyStreamWriter.AutoFlush = true;

                process.BeginOutputReadLine();
                process.BeginErrorReadLine();


                do
                {
                    process.WaitForExit(1000);
                }
                while (!process.HasExited);
                // The parameterless wait returns only after the redirected output and error
                // streams have been fully read, so no late request or log line is lost.
                process.WaitForExit();

                ret = process.ExitCode;
                process_end = true;
            }
            this.process = null;
            return ret;
        }

    }
}
