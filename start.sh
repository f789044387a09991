#!/usr/bin/env bash
# 启动 ModelsLib：编译；没有资源文件夹设置时写入注册表（如安装程序所做）；
# 启动在线服务的替身 stubs/modelhost，程序经 http_proxy 访问它；程序退出后停止替身。
# 3ds Max 替身 stubs/3dsmax 把投放的文件写到 MAXSTANDIN_DROPS，未设置时为本终端（设为空则 3ds Max 不在运行）。
set -eu
cd "$(dirname "$0")"
dotnet build src/ModelsLib.csproj -c Release -nologo -v q
csharp -e 'var key = @"HKEY_CURRENT_USER\SOFTWARE\SyviTro";
if (Microsoft.Win32.Registry.GetValue(key, "resourcePath", null) == null)
    Microsoft.Win32.Registry.SetValue(key, "resourcePath", System.IO.Path.Combine(System.Environment.GetEnvironmentVariable("HOME"), "ModelsLib", "Resources"));'
exec 3< <(exec python3 stubs/modelhost/server.py "${MODELHOST_PORT:-8765}" 2>/dev/null)
host=$!
trap 'kill $host' EXIT
read -r port <&3
export MAXSTANDIN_DROPS="${MAXSTANDIN_DROPS-/dev/stdout}"
http_proxy=http://127.0.0.1:$port mono src/bin/Release/net48/ModelsLib.exe
