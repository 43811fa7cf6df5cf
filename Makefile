build:
	mkdir -p src/bin
	mcs -t:library -r:System.Web -out:src/bin/AjaxControlToolkit.dll stubs/AjaxControlToolkit.cs
	mcs -t:library -r:System.Web,System.Web.ApplicationServices,System.Configuration,System.Data,src/bin/AjaxControlToolkit.dll -out:src/bin/Student.dll src/*.cs

start: build
	test -f src/App_Data/aspnetdb.sqlite || sqlite3 src/App_Data/aspnetdb.sqlite <src/App_Data/aspnetdb.sql
	python3 stubs/sqlserver.py src/App_Data/aspnetdb.sqlite &
	fastcgi-mono-server4 --applications=/:src --socket=tcp:127.0.0.1:9000 &
	nginx -c $(CURDIR)/nginx.conf

test:
	tests/run

.PHONY: build start test
