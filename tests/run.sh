#!/usr/bin/env bash
# 构建并运行全部测试：先启动替身服务（数据服务、FTP），结束后停止
set -u
cd "$(dirname "$0")/.."
bash stubs/start.sh || exit 1
dotnet build tests/LorlaNor.Tests.csproj -o tests/bin/out -nologo -v q && \
(cd tests/bin/out && xvfb-run -a -s "-screen 0 1280x900x24" mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" LorlaNor.Tests.dll -noshadow -parallel none "$@")
rc=$?
bash stubs/stop.sh
exit $rc
