# Builds the native stand-ins, the program and its tests into bin/, runs the tests or the program.
BIN    = bin
XUNIT  = $(HOME)/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
CFLAGS = -shared -fPIC -O2 -Wall

.PHONY: build stubs test run clean

build: stubs
	dotnet build src/SOLROLIN.csproj

stubs: $(BIN)/libTUCam.so $(BIN)/libwinapi.so

$(BIN)/libTUCam.so: stubs/tucam.c
	mkdir -p $(BIN)
	gcc $(CFLAGS) -o $@ $< -lX11 -ltiff -lpng -ljpeg -lpthread -lm

$(BIN)/libwinapi.so: stubs/winapi.c
	mkdir -p $(BIN)
	gcc $(CFLAGS) -o $@ $< -lX11 -lpthread

test: stubs
	dotnet build tests/SOLROLIN.Tests.csproj
	cd $(BIN) && MONO_IOMAP=all xvfb-run -a -s "-screen 0 1600x1200x24" mono $(XUNIT) SOLROLIN.Tests.dll -noshadow -parallel none

run: build
	cd $(BIN) && MONO_IOMAP=all mono SOLROLIN.exe

clean:
	rm -rf $(BIN) src/obj tests/obj
