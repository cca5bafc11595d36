#!/bin/sh
# Stand-in for the 64-bit database engine's setup program, a Windows installer that cannot run
# here. The build places it beside the program under the name frmSoftwares starts. It installs
# nothing: the OLE DB stand-in in stubs/ needs no engine. It reports success, as setup does.
echo "Database engine setup stand-in: nothing to install here."
exit 0
